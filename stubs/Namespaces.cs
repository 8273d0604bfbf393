// Stand-ins for outside namespaces that the game only imports: empty declarations.
namespace JsonFx.Json { }
namespace YoutubeUnity { }
namespace Stores { }
namespace UnityEngine.UI { }
namespace UnityEngine.Advertisements.Android { }

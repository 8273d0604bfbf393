using UnityEngine;

namespace Nas
{
    /// <summary>
    /// 게임 매니저의 기반 클래스
    /// </summary>
    public class EventHandler : MonoBehaviour
    {
    }
}

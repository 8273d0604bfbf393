// Stand-in for the UI kit's widgets (labels, sprites, buttons, sliders, inputs, grids, tweens,
// atlases, fonts): plain components holding their values.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public UIAtlas atlas;
}

public class UIButton : MonoBehaviour
{
    public Color defaultColor;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class UIInput : MonoBehaviour
{
    public string text;
}

public class UIAtlas : MonoBehaviour
{
}

public class UIFont : MonoBehaviour
{
    public Font dynamicFont;
}

public class UIGrid : MonoBehaviour
{
    // Lays the children out; here they keep their places.
    public void Reposition()
    {
    }
}

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
}

public class TweenScale : MonoBehaviour
{
    public void ResetToBeginning()
    {
    }

    public void Play(bool forward)
    {
    }
}

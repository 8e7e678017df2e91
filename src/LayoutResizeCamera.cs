/*
 * Sets fullSize on this GameObject's UIViewport from the portrait screen ratio, measured against a
 * 640x960 reference. Landscape and square screens change nothing.
 */
using UnityEngine;

public class LayoutResizeCamera : MonoBehaviour
{
    //定义标准屏幕宽度，高度
    private float STAND_WIDTH = 640;
    private float STAND_HEIGHT = 960;

    private float HEIGHT_GAP = 10;

    //最小屏幕高宽比
    private float minAspectY = 0.9F;
    void Awake()
    {
        // Portrait screens need a UIViewport on this same GameObject, because fullSize is set
        // without a null check.
        UIViewport viewport = GetComponent<UIViewport>();
        //获取当前屏幕的宽高
        float y = Screen.height;
        float x = Screen.width;

        //计算长宽比 
        float xYAspect = STAND_HEIGHT / STAND_WIDTH;
        float yXAspect = y / x;
        float yX2 = yXAspect * STAND_WIDTH;

        float cominYAspect = 1;

        if (y > x)
        {
            if (yXAspect > xYAspect)
            {
                cominYAspect = STAND_HEIGHT / yX2;

                //判断相对高宽比是否大于最小值
                float realCominYAspect = 1;
                if (cominYAspect <= minAspectY)
                {
                    realCominYAspect = minAspectY;
                }
                // fullSize grows by as much as LayoutResize3by4 shrinks its scale: 1080x1920 gives
                // 960/1137.8 = 0.844, so fullSize is 1.156.
                viewport.fullSize = 1 + (1 - cominYAspect);
            }
            else
            {
                cominYAspect = STAND_WIDTH / (STAND_HEIGHT / yXAspect);
                // Portrait ratios up to 1.5 keep fullSize at 1.
                viewport.fullSize = 1;
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        Awake();
    }

    // Update is called once per frame
    void Update()
    {
    }
}

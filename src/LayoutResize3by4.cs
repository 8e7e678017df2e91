/*
 * Scales this object's transform to fit portrait screens, measured against a 640x960 reference.
 * Landscape and square screens leave the scale as it is. Awake does the work, and Start runs it
 * again.
 */
using UnityEngine;

public class LayoutResize3by4 : MonoBehaviour
{
    //定义标准屏幕宽度，高度
    private float STAND_WIDTH = 640;
    private float STAND_HEIGHT = 960;

    private float HEIGHT_GAP = 10;

    //最小屏幕高宽比
    private float minAspectY = 0.9F;
    void Awake()
    {
        //获取当前屏幕的宽高
        float y = Screen.height;
        float x = Screen.width;
        //计算长宽比 
        float xYAspect = STAND_HEIGHT / STAND_WIDTH;
        float yXAspect = y / x;

        float yX2 = yXAspect * STAND_WIDTH;

        //相对标准值的高宽比
        float cominYAspect = 1;

        //手机的屏幕比例>3：4的比例
        if (y > x)
        {
            // A screen taller than 960/640 = 1.5 shrinks by 960 / (ratio * 640). For example, a
            // 1080x1920 screen has ratio 1.778 and gets scale 0.844.
            if (yXAspect > xYAspect)
            {
                cominYAspect = STAND_HEIGHT / yX2;

                //判断相对高宽比是否大于最小值
                float realCominYAspect = 1;
                if (cominYAspect <= minAspectY)
                {
                    realCominYAspect = minAspectY;
                }
                this.transform.localScale = Vector3.one * cominYAspect;
            }
            else
            {
                // Ratios from 1.3 up to 1.4 lose 0.2, so 4:3 at 1.333 becomes 1.133. Any other
                // ratio up to 1.5 uses scale 1.
                if (yXAspect >= 1.3f && yXAspect < 1.4)
                {
                    //缩小 20%
                    yXAspect -= 0.2f;
                }
                else
                {
                    yXAspect = 1;
                }
                this.transform.localScale = Vector3.one * yXAspect;
            }
        }
    }
	// Use this for initialization
	void Start () {
       
        // localScale is assigned, not multiplied, so this second pass gives the same scale unless
        // the screen size changed.
        Awake();
	}

    // Update is called once per frame
    void Update()
    {

    }


}

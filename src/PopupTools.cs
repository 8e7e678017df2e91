/*
 * Keeps a stack of popups in which each popup is parented under a newly instantiated mask panel.
 * Opening a popup hides every earlier mask and pushes the new mask onto a static list. Removing a
 * popup destroys its mask parent and reactivates the mask now on top of the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupTools {

    /// <summary>
    /// Masks in the order their popups were opened; the last entry is the one currently shown.
    /// </summary>
    private static List<GameObject> maskList = new List<GameObject>();

    public static void PopupComponent(GameObject childObject, GameObject parent = null, bool isModel = true)
    {
        if (parent == null)
        {
            parent = PublicGameObject.publicGameObj;
        }
        GameObject mask = (GameObject)GameObject.Instantiate(ResManager.LoadRes("Prefab/Common/MaskPanel"));
        mask.GetComponent<MaskPanel>().disableOnClick(isModel);
        // Hides all masks already listed before the new one is added, so only the newest popup
        // stays active.
        HiddenLastPopupPanel();
        mask.transform.parent = parent.transform;
        mask.layer = parent.gameObject.layer;
        mask.transform.localPosition = new Vector3(0f, 0f, -40f);
        mask.transform.localRotation = Quaternion.identity;
        mask.transform.localScale = Vector3.one;

        childObject.transform.parent = mask.transform;
        childObject.transform.localPosition = Vector3.zero;
        childObject.transform.localRotation = Quaternion.identity;
        childObject.transform.localScale = Vector3.one;
        childObject.layer = mask.layer;

        maskList.Add(mask);
    }

    private static void HiddenLastPopupPanel()
    {
        for (var i = 0; i < maskList.Count; i++)
        {
            maskList[i].SetActive(false);
        }
    }


    public static void removePopupComponent(GameObject popupChild)
    {
        // Destroying the mask parent also removes the popup under it, so popupChild must still sit
        // directly under its mask.
        NGUITools.Destroy(popupChild.transform.parent.gameObject);
        ShowNextPopup();
    }

    public static void ShowNextPopup()
    {
        if (maskList.Count > 0)
        {
            // Pops the newest entry rather than searching for the destroyed mask, so popups are
            // expected to close in reverse order of opening.
            maskList.RemoveAt(maskList.Count-1);
        }
        GLogger.Log("-==========ShowNextPopup======ShowNextPopup" + maskList.Count);
        if (maskList.Count <= 0)
        {
            return;
        }
        maskList[maskList.Count - 1].SetActive(true);
        GLogger.Log("-==========ShowNextPopup====2222==ShowNextPopup" + maskList.Count);
    }
    
}

/*
 * Lazily created singleton that opens the recharge popups. Each method loads a prefab by resource
 * path, instantiates a fresh copy, activates it and passes it to GameUtils.PopupComponent with the
 * same arguments.
 */
using UnityEngine;

public class RechargeManager
{
    public RechargeManager()
    {
    }

    private static RechargeManager instance = null;
    public static RechargeManager GetInstance()
    {
        if (instance == null)
        {
            instance = new RechargeManager();
        }

        return instance;
    }
    
    /// <summary>
    /// Every call creates another window instance, so calling it twice opens two separate stone
    /// windows.
    /// </summary>
    public void PopUpStoneWindow()
    {
        GameObject stoneWindowPrefab = ResManager.LoadRes ("Prefab/Recharge/RechargeStone") as GameObject;
        GameObject stoneWindow = Object.Instantiate (stoneWindowPrefab) as GameObject;
		stoneWindow.SetActive (true);
       
        GameUtils.PopupComponent(stoneWindow, null, true, 1000);
    }

    public void PopUpSilverWindow()
    {
        GameObject silverWindowPrefab = ResManager.LoadRes ("Prefab/Recharge/RechargeSilver") as GameObject;
        GameObject silverWindow = Object.Instantiate (silverWindowPrefab) as GameObject;
        silverWindow.SetActive (true);

        GameUtils.PopupComponent(silverWindow, null, true, 1000);
    }
}

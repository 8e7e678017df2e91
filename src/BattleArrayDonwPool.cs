using UnityEngine;
/// <summary>
/// Scene singleton. instance is set in Awake, so GetInstance returns null before Awake runs. Awake
/// also fills the pool (Start2).
/// </summary>
public class BattleArrayDonwPool : MonoBehaviour
{
    private const int initNum = 2;
    CGameObjectPool<GameObject> battleDownPool;
    private static BattleArrayDonwPool instance = null;
    public static BattleArrayDonwPool GetInstance()
    {
        return instance;
    }
    void Awake()
    {
        instance = this;
        Start2();
    }
    public void Start2()
    {
        // Each created item is parented under this object and starts inactive.
        battleDownPool = new CGameObjectPool<GameObject>(initNum, () =>
        {
            GameObject obj =  ResManager.LoadRes("Prefab/BattleArray/UIBattleArrayDown") as GameObject;
            GameObject objItem = GameObject.Instantiate(obj) as GameObject;
            objItem.transform.parent = transform;
            objItem.SetActive(false);
            return objItem;
        });
    }
    public GameObject GetBattleDownItem()
    {
        GameObject objItem = battleDownPool.pop();
        return objItem;
    }
    public void Recover()
    {
        battleDownPool.RecovereObj(transform.gameObject);
    }

}

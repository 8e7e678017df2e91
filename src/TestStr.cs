using UnityEngine;
using LitJson;

public class TestStr : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Resources.Load returns null when BundleConfig is missing, so binAsset.text would throw.
        TextAsset binAsset = (TextAsset)Resources.Load("BundleConfig", typeof(TextAsset));
        Debug.Log(binAsset.text);
        MessageGoods tem = new MessageGoods();
        // ToObject builds a new instance, replacing the one created just above.
        tem= JsonMapper.ToObject<MessageGoods>(binAsset.text);
        Debug.Log(tem.soulPower);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

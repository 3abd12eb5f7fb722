using UnityEngine;

/// <summary>
/// 库 名称：weixinManager 说
/// 　　  明：微信管理
/// </summary>

public class weixinManager : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
}

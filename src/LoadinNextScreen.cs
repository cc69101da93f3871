/*
 * Waits one and a half seconds after the scene starts, then loads the scene named PlayScene from a
 * coroutine started in Start.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class LoadinNextScreen : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine("LoadingNextScene");
	}
	
	public virtual void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		}
	}
	
	public virtual IEnumerator LoadingNextScene()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("PlayScene");
	}
	
	public virtual void Main()
	{
	}
	
}

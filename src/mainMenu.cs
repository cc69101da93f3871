/*
 * Drives one menu button, chosen by btnsType, which swaps its GUITexture between normal and
 * highlighted textures and runs an action when released. Touch input is handled in Update on
 * Android and iPhone, and mouse events are handled elsewhere; both skip the action while the
 * static is_child_window_show flag is set. The Play button seeds default PlayerPrefs on first run.
 * Once Play is pressed, OnGUI draws a loading texture and starts an async load of
 * Global.loadLevel.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public enum ButtonType
{
	Play,
	Pause,
	Setting,
	MoreGames,
	MoreApps,
	Rateus,
	Credit,
	Exit,
	QuickPlay,
	Tournament,
	NewTournament,
	Back
}

[Serializable]
public class mainmenu : MonoBehaviour
{
	public ButtonType btnsType;
	
	public GUITexture btn_gui;
	public Texture2D btn_nrml_txture;
	public Texture2D btn_slctr_txture;
	
	public Texture2D logoTexture;
	public Texture2D scoreText;
	public Texture2D scoreValue;
	
	public Texture2D loading;
	
	public AudioClip click_btnsSound;
	public AudioClip swipeSound;
	
	/// <summary>
	/// Shared by all instances: it becomes false when any touch begins and true when any touch
	/// ends, whichever button sees it.
	/// </summary>
	[NonSerialized]
	public static bool isEnd = true;
	
	private int hour;
	private int min;
	private int sec;
	
	[NonSerialized]
	public static bool is_child_window_show = false;
	private bool loadingStatus = false;
	private float SW;
	private float SH;
	
	public GameObject menu;
	public GameObject setting_window;
	
	public AsyncOperation async;
	
	public GameObject creditgobj;
	public GameObject Help_obj;
	
	public mainmenu()
	{
		btnsType = ButtonType.Play;
		SW = Screen.width;
		SH = Screen.height;
	}
	
	public virtual void Start()
	{
		is_child_window_show = false;
		loadingStatus = false;
		
		
		if(btnsType == ButtonType.Play)
		{
			// A missing team_selected key marks a first run, so these defaults are written once
			// and later saved choices are kept.
			if(!PlayerPrefs.HasKey("team_selected"))
			{
				PlayerPrefs.SetString("SoundOn","True");
				PlayerPrefs.SetInt("Music",1);
				PlayerPrefs.SetInt("team_selected",0);
				PlayerPrefs.SetInt("status_tounament",1);
			}
			
			this.swipe_sound();
		}
	}
	
	public virtual void Update()
	{
		
		if(Input.touchCount > 0)
		{
			int i = 0;
			Touch[] touches = Input.touches;
			
			// Each touch is checked on its own: a press highlights the button only if it begins on
			// it, any touch ending on it fires the action, and every ending touch restores the
			// normal texture.
			while(i < touches.Length)
			{
				Touch touch = touches[i];
				if(touch.phase == TouchPhase.Began)
				{
					isEnd = false;
					if(btn_gui.HitTest(touch.position))
					{
						Debug.Log("Clicked");
						btn_gui.texture = btn_slctr_txture;
					}
				}
				else if(touch.phase == TouchPhase.Ended)
				{
					isEnd = true;
					
					if(btn_gui.HitTest(touch.position) && !is_child_window_show)
					{
						this.action_up();
					}
					btn_gui.texture = btn_nrml_txture;
				}
				i++;
			}
		}
	}
	public virtual void OnMouseEnter()
	{
		btn_sound();
		if(!this.IsMobile())
		{
			if(!is_child_window_show)
			{
				btn_gui.texture = btn_slctr_txture;
			}
		}
	}
	public virtual void OnMouseExit()
	{
		if(!this.IsMobile())
		{
			if(!is_child_window_show)
			{
				btn_gui.texture = btn_nrml_txture;
			}
		}
	}
	
	public virtual void OnMouseUp()
	{
		if(!this.IsMobile())
		{
			if(is_child_window_show == false)
			{
				this.action_up();
			}
		}
	}
	
	public virtual void OnGUI()
	{
		if(loadingStatus)
		{
			GUI.DrawTexture(new Rect(0, 0, SW, SH), loading);
			// OnGUI runs repeatedly while loadingStatus stays true, so the null check keeps the
			// level load from starting more than once.
			if(async == null)
			{
				async = Application.LoadLevelAsync(Global.loadLevel);
			}
		}
	}
	
	public virtual void action_up()
	{
		// Setting only hides the menu object, and button types with no branch here, such as Exit
		// or Back, do nothing.
		do
		{
			if(btnsType == ButtonType.Play)
			{
				loadingStatus = true;
				break;
			}
			else if(btnsType == ButtonType.Setting)
			{
				menu.SetActive(false);
				break;
			}
			else if(btnsType == ButtonType.MoreApps)
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			}
			else if(btnsType == ButtonType.Rateus)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racing.game");
				break;
			}
		}
		while(false);
	}
	
	public virtual void btn_sound()
	{
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{
			audio.PlayOneShot(click_btnsSound);
		}
	}
	public virtual void swipe_sound()
	{
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{
			audio.PlayOneShot(swipeSound);
		}
	}
	
	public virtual bool IsMobile()
	{
		bool res = (Application.platform == RuntimePlatform.Android);
		if(!res)
		{
			res = (Application.platform == RuntimePlatform.IPhonePlayer);
		}
		return res;
	}
	
	public virtual IEnumerator reset()
	{
		// Must be started with StartCoroutine; after a 0.2-second delay it re-enables button
		// actions on every instance.
		yield return new WaitForSeconds(0.2f);
		is_child_window_show = false;
	}
	
	[RPC]
	public virtual void Test()
	{
	}
	
	public virtual void Main()
	{
	}
	
}

// The example plays the engine's part: it makes the main menu's objects and calls their callbacks
// with a mouse click on the desktop, then touches on Android, then runs the loading screen.
using System;
using System.Collections.Generic;
using UnityEngine;

GameObject menu = new GameObject();
List<mainmenu> buttons = new List<mainmenu>();
foreach(ButtonType type in new[] { ButtonType.Play, ButtonType.Setting, ButtonType.Rateus, ButtonType.MoreApps })
{
	buttons.Add(new mainmenu
	{
		btnsType = type,
		menu = menu,
		btn_gui = new GUITexture { screenRect = new Rect(buttons.Count * 200, 0, 150, 60) },
		btn_nrml_txture = new Texture2D { name = "normal" },
		btn_slctr_txture = new Texture2D { name = "selected" },
		loading = new Texture2D { name = "loading" },
		click_btnsSound = new AudioClip { name = "click" },
		swipeSound = new AudioClip { name = "swipe" }
	});
}
buttons.ForEach(button => button.Start());

Console.WriteLine("desktop: hover and click Setting");
buttons[1].OnMouseEnter();
buttons[1].OnMouseUp();
Console.WriteLine("menu active: " + menu.activeSelf);

Application.platform = RuntimePlatform.Android;
foreach(int index in new[] { 2, 3, 0 })
{
	Console.WriteLine("android: tap " + buttons[index].btnsType);
	foreach(TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2 { x = index * 200 + 10, y = 10 } } };
		buttons.ForEach(button => button.Update());
	}
}
Input.touches = new Touch[0];
buttons.ForEach(button => button.OnGUI());

Console.WriteLine("loading screen");
new LoadinNextScreen().Start();

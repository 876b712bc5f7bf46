// The level-select scenes: their objects stand where the scripts' clamps expect them, in the camera's view.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	// Num_0..Num_9 are digits, Num_10 a dash, Num_11 blank; on every script field of those names.
	static void Digits(MonoBehaviour script)
	{
		foreach (var name in Enumerable.Range(0, 12).Select(i => "Num_" + i).Append("Num_Kom"))
			script.GetType().GetField(name)?.SetValue(script, new Sprite(name));
	}

	static GameObject Prefab(string name, params string[] children)
	{
		var go = Obj(name);
		Show(go, name);
		foreach (var child in children)
			Show(Obj(child, 0, 0, go.transform), "");
		return Engine.Prefab(go);
	}

	static GameObject UnlockedButton() => Prefab("TombolUnLock", "Angka_1_1", "Angka_2_1", "Angka_2_2", "Angka_3_1", "Angka_3_2", "Angka_3_3", "Angka_3_4");

	// A zigzag row, 4 apart, from x -99 (level 1) to -383 (level 72) as it scrolls.
	static void MenuLevelInteraktif()
	{
		MenuCamera(-93, -3);
		var menu = Obj("MenuLevelInteraktif", -99, 0).AddComponent<MenuLevelInteraktif>();
		(menu.TombolUnLock, menu.TombolLock) = (UnlockedButton(), Prefab("TombolLock"));
		(menu.customGuiStyle1, menu.customGuiStyle99, menu.customGuiStyle1001, menu.customGuiStyle1002) = (Style("Home"), Style("Loading"), Style("Scrollbar"), Style("ScrollbarThumb"));
		Digits(menu);
	}

	// A column, 5 apart, from y 32 (level 1) to 397 (level 74) as it scrolls.
	static void MenuLevelInteraktif2()
	{
		MenuCamera(0, 30);
		var menu = Obj("MenuLevelInteraktif2", -4, 31.5f).AddComponent<MenuLevelInteraktif2>();
		(menu.TombolUnLock, menu.TombolLock) = (UnlockedButton(), Prefab("TombolLock"));
		(menu.customGuiStyle1, menu.customGuiStyle99) = (Style("Home"), Style("Loading"));
		Digits(menu);
	}

	// The map Menu with Level1..Level75 on it, dragged within x -116.5..14.
	static void MenuLevelFix()
	{
		MenuCamera(0, 0);
		var map = Obj("Menu", 14, 0);
		for (int i = 1; i < 76; i++)
			Show(Obj("Level" + i, -6 + (i - 1) * 1.8f, i % 2 == 1 ? 1 : -1, map.transform), "Gembok");
		var go = Obj("MenuLevelFix");
		var menu = go.AddComponent<MenuLevelFix>();
		(menu.Menu, menu.customGuiStyle1, menu.customGuiStyle99) = (map, Style("Home"), Style("Loading"));
		var save = go.AddComponent<MenuLevelFixSave>();
		(save.Menu, save.Avatar, save.Bendera) = (map, Obj("Avatar", 0, 0, map.transform), Prefab("Bendera"));
		Show(save.Avatar, "Avatar");
		save.BestTimer = Prefab("BestTimer", "a_1", "a_2", "a_3", "a_4");
		Digits(save);
	}

	static void MenuLevel()
	{
		MenuCamera(0, 0);
		var menu = Obj("MenuLevel").AddComponent<MenuLevel>();
		menu.Tombol = Prefab("TombolLevel");
		(menu.customGuiStyle1, menu.customGuiStyle2, menu.customGuiStyle3) = (Style("PanahKiri"), Style("PanahKanan"), Style("Home"));
	}

	static void MenuLevel1()
	{
		MenuCamera(0, 0);
		var menu = Obj("MenuLevel1").AddComponent<MenuLevel1>();
		(menu.customGuiStyle, menu.customGuiStyle1, menu.customGuiStyle2, menu.customGuiStyle3) = (Style("Level"), Style("PanahKiri"), Style("PanahKanan"), Style("Home"));
	}
}

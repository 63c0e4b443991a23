// The host's part for the menu scene "Menue": makes its objects, then presses the Menu_Manager
// buttons named on the command line in turn, with two seconds of frames after each press, and
// prints which panels the player would see, and the scene once another one loads.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

Host.Reset("Menue");
Host.Add<Starter>();
Host.Add<Sitings>();
Menu_Manager menu = new GameObject("Menu_Manager").AddComponent<Menu_Manager>();
menu.dayere = Host.Prefab("dayere");
Host.Wire(menu);
string[] panels =
{
    "btn_start", "BTN_Starter", "BTN_Asli", "grop_start", "grop_infinit", "grop_siting", "grop_other",
    "grop_develop", "grop_exit", "Amozesh", "Amz1", "Amz2", "Amz3", "Amz4", "Buy_Screen", "Ehscren",
    "Sure_ReGame", "Levels_Sure", "HM_team", "HM_screen", "lebasi", "kadr"
};
GameObject Panel(string name) => (GameObject)typeof(Menu_Manager).GetField(name).GetValue(menu);
// Before the first tap only the title's start button shows.
foreach (string name in panels.Skip(2))
{
    Panel(name).SetActive(false);
}
menu.fade.SetActive(false);
Host.Frame();
Console.WriteLine("Menue: " + string.Join(", ", panels.Where(p => Panel(p).activeSelf)));

foreach (string button in args)
{
    MethodInfo handler = typeof(Menu_Manager).GetMethod(button, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
    if (handler == null || handler.ReturnType != typeof(void))
    {
        Console.WriteLine($"{button}: no such button on the menu");
        continue;
    }
    handler.Invoke(menu, null);
    Host.Run(2f);
    if (SceneManager.GetActiveScene().name != "Menue")
    {
        Console.WriteLine($"{button}: scene {SceneManager.GetActiveScene().name} loaded");
        break;
    }
    Console.WriteLine($"{button}: " + string.Join(", ", panels.Where(p => Panel(p).activeSelf)));
}

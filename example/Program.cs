// The host's part, as MelonLoader and the game would play it: loads the mod, then each scene named
// on the command line (none: Gym), and prints each renderer's slots after the map is initialized.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Game;
using MelonLoader;
using RumbleModdingAPI;
using UnityEngine;
using UnityEngine.SceneManagement;

Assembly assembly = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "CharredGym.dll"));
MelonMod melon = (MelonMod)Activator.CreateInstance(assembly.GetCustomAttribute<MelonInfoAttribute>().Type);
melon.OnLateInitializeMelon();
string[] sceneNames = args.Length > 0 ? args : new[] { "Gym" };
for (int index = 0; index < sceneNames.Length; index++)
{
    Scene scene = sceneNames[index] == "Gym" ? GymScene.Load() : SceneManager.LoadScene(new Scene());
    melon.OnSceneWasLoaded(index, sceneNames[index]);
    Calls.onMapInitialized?.Invoke();
    Console.WriteLine($"Scene {index} {sceneNames[index]}: {scene.roots.Count} root objects");
    foreach (GameObject root in scene.roots)
    {
        Print(root.transform, root.name);
    }
}

// One line per renderer: its path, then each slot's material, shader pointer and colour where set.
void Print(Transform transform, string path)
{
    MeshRenderer renderer = transform.GetComponent<MeshRenderer>();
    if (renderer != null)
    {
        Console.WriteLine(path + ": " + string.Join(", ", renderer.materials.Select(material =>
            $"{material.name} shader {material.shader.Pointer}" + (material.color == default ? "" : $" {material.color}"))));
    }
    for (int index = 0; index < transform.childCount; index++)
    {
        Print(transform.GetChild(index), path + "/" + transform.GetChild(index).gameObject.name);
    }
}

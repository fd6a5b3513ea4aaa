// Stand-in for the game's Gym map, made in code rather than from the game's scene: the objects that
// the mod fetches, each renderer with materials of its own, named after its object and slot, such
// as "Storage[2]". Children that have no name of their own are named after their parent and index.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game
{
    public static class GymScene
    {
        /// <summary>Makes the Gym and loads it in place of the scene loaded before.</summary>
        public static Scene Load()
        {
            Scene gym = SceneManager.LoadScene(new Scene());
            string station = "Scene/GymProduction/SubStaticGroupBuildings/RumbleStation/";
            string howard = "Scene/GymProduction/SubStaticGroupBuildings/HowardsPlace/";
            string school = "Scene/GymProduction/SubStaticGroupBuildings/School/";
            string mainGroup = "Scene/GymProduction/MainStaticGroup/";
            string products = "Logic/HeinhouserProducts/";
            foreach (string path in new[] { station + "Root", station + "FightResFloor", station + "RankSigns/RankSign",
                station + "MeasureArea", station + "Wood/Bench/WoodsetLarge", station + "Wood/WoodsetLarge",
                howard + "HowardTrackStop", howard + "StationSidePlint000", howard + "StationStuds", howard + "StudsAndStrength",
                howard + "TrackPillars", howard + "TrackPlint", school + "WoodsetPlank", school + "Industrial", school + "Roof",
                mainGroup + "GymArena/ArenaMetalRim", mainGroup + "GymArena/Stair", products + "Parkboard/RotatingScreen" })
            {
                Put(path, 1);
            }
            foreach (string path in new[] { station + "Industrial", howard + "StationSidePlint001", howard + "StationWall",
                howard + "TrackRoof", howard + "TrackWall", mainGroup + "Bridge/BridgeMesh", "Scene/Dynamic/Crate",
                products + "Parkboard/Model" })
            {
                Put(path, 2);
            }
            foreach (string path in new[] { station + "Storage", howard + "StationFloor", howard + "Track",
                mainGroup + "SpawnArea/PathToSchool", "Logic/Toys/Tetherball0", "Logic/Toys/Tetherball1" })
            {
                Put(path, 3);
            }
            Children(station + "Planks", 1, 1, 1);
            Children(mainGroup + "Woodset1", 1, 2);
            Children(mainGroup + "WoodStuff/Woodset2", 2, 1);
            Children("Scene/Dynamic/Signs", 0, 0);
            Children("Scene/Dynamic/Signs/Signs.0", 0, 0, 0, 6);
            Children("Scene/Dynamic/Signs/Signs.1", 0, 0, 0, 7);
            Children(products + "Parkboard/PrimaryDisplay", 0, 0, 0);
            Children(products + "Parkboard/PrimaryDisplay/PrimaryDisplay.0", 1, 1, 1, 1);
            Children(products + "Parkboard/PrimaryDisplay/PrimaryDisplay.2", 1);
            Children(products + "Leaderboard/Frame", Enumerable.Repeat(1, 13).ToArray());
            Put(products + "HowardRoot/Props/Storage", 1);
            Children(products + "HowardRoot/Props", 2, 2, 2, 2, 2);
            string selector = products + "MoveLearning/MoveLearnSelector/PoseDisplaySelector";
            Children(selector, 0, 0);
            foreach (string display in new[] { "/PoseDisplaySelector.0", "/PoseDisplaySelector.1" })
            {
                Children(selector + display, 1, 1, 1);
                Children(selector + display + display + ".1", 1);
                Children(selector + display + display + ".2", 1, 1);
            }
            Children("Logic/Toys/Tetherball0/Ball", 0, 3);
            Children("Logic/Toys/Tetherball1/Ball", 0, 3);
            Children("Tutorial/WorldTutorials/CombatCarvings", 0, 0);
            Children("Tutorial/WorldTutorials/CombatCarvings/CombatCarvings.0", 1);
            Children("Tutorial/WorldTutorials/CombatCarvings/CombatCarvings.1", 2);
            return gym;
        }

        /// <summary>
        /// Finds or makes the object at the path, with the objects above it, and gives it a renderer of
        /// that many slots where slots is above 0.
        /// </summary>
        private static GameObject Put(string path, int slots)
        {
            GameObject found = GameObject.Find(path);
            if (found == null)
            {
                int cut = path.LastIndexOf('/');
                found = new GameObject(path.Substring(cut + 1));
                if (cut < 0)
                {
                    SceneManager.GetActiveScene().roots.Add(found);
                }
                else
                {
                    found.transform.parent = Put(path.Substring(0, cut), 0).transform;
                }
            }
            if (slots > 0)
            {
                found.AddComponent<MeshRenderer>().materials = Enumerable.Range(0, slots)
                    .Select(slot => new Material(new Shader()) { name = found.name + "[" + slot + "]" }).ToArray();
            }
            return found;
        }

        /// <summary>Adds a child to the object at the path for each slot count given, named parent.index.</summary>
        private static void Children(string path, params int[] slots)
        {
            GameObject parent = Put(path, 0);
            foreach (int count in slots)
            {
                Put(path + "/" + parent.name + "." + parent.transform.childCount, count);
            }
        }
    }
}

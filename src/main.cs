/*
 * Restyles the Gym map when it loads by swapping materials on many of its mesh renderers. There
 * are two source materials, both taken from the scene itself. The Rumble Station root's material
 * serves as the metal look. The fight-result floor's material, after it is given that metal
 * shader, serves as the wood look. The scene name recorded on each scene load gates the work, and
 * Loaded runs whenever the modding API reports that a map has initialized. Loaded walks fixed
 * object paths and child indices and hands each renderer to small helpers that rebuild its
 * materials array, replacing chosen slots, keeping the rest and assigning the whole array back, so
 * later writes to the same slot overwrite earlier ones.
 */
using MelonLoader;
using UnityEngine;
using RumbleModdingAPI;
using UnhollowerBaseLib;

[assembly: MelonInfo(typeof(CharredGym.main), "CharredGym", "1.0.0", null)]

namespace CharredGym
{
    /// <summary>
    /// MelonLoader finds this class through the assembly-level MelonInfo attribute; its only state
    /// is the last loaded scene name, which Loaded reads to decide whether to act.
    /// </summary>
    public class main : MelonMod
    {
        /// <summary>
        /// Starts as "Loader" so that a map initialization arriving before any scene-load callback
        /// leaves everything untouched, since Loaded acts only when this equals "Gym".
        /// </summary>
        private string currentScene = "Loader";

        public override void OnLateInitializeMelon()
        {
            // Subscribes once for the mod's lifetime; Loaded then runs on every map
            // initialization, and the scene check inside it decides whether anything happens.
            Calls.onMapInitialized += Loaded;
        }

        /// <summary>
        /// Overwrites the stored name on every load, so Loaded always compares against whichever
        /// scene loaded most recently.
        /// </summary>
        public override void OnSceneWasLoaded(int buildIndex, string sceneName)
        {
            currentScene = sceneName;
        }
        private void Loaded()
        {
            // Any other scene name makes the whole method a no-op; every lookup below uses Gym
            // object paths.
            if (currentScene == "Gym") {
                // Reading .material gives the station root its own material instance; that
                // instance is the metal material passed below as mat or metalMaterial, and its
                // shader is also borrowed for the wood material.
                Material material = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.Root.GetGameObject().GetComponent<MeshRenderer>().material;
                // Reading FightResFloor.material from here on always gives this floor's material
                // instance. That is why the shader swap on the next line carries into every later
                // use as the "wood" material.
                MeshRenderer FightResFloor = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.FightResFloor.GetGameObject().GetComponent<MeshRenderer>();
                // Wraps the metal material's native shader pointer in a managed Shader and sets it
                // on the floor's material instance, so the wood material renders through the same
                // shader as the metal one.
                FightResFloor.material.shader = new Shader(material.shader.Pointer);
                MeshRenderer RumbleStationIndustrial = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.Industrial.GetGameObject().GetComponent<MeshRenderer>();
                // Every slot of the station's industrial mesh becomes metal, whatever its slot
                // count.
                ReskinMeshRenderer(RumbleStationIndustrial, material);
                MeshRenderer MainRim = Calls.GameObjects.Gym.Scene.GymProduction.MainStaticGroup.GymArena.ArenaMetalRim.GetGameObject().GetComponent<MeshRenderer>();
                // The later assignment of the metal material to this renderer below replaces this
                // one, so the final look depends on that order.
                MainRim.material = FightResFloor.material;
                MeshRenderer RumbleStationStorage = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.Storage.GetGameObject().GetComponent<MeshRenderer>();
                // Storage slot 2 becomes wood and slots 0 and 1 become metal; the two calls touch
                // different slots, so their order is free, and slots from 3 up keep their
                // materials.
                ReskinMeshRendererMaterials2(RumbleStationStorage, FightResFloor.material);
                ReskinMeshRendererMaterials0and1(RumbleStationStorage, material);
                MeshRenderer RampCrate = Calls.GameObjects.Gym.Scene.Dynamic.Crate.GetGameObject().GetComponent<MeshRenderer>();
                // The crate keeps slot 0 and any slots past 1; only slot 1 turns to wood.
                ReskinMeshRendererMaterials1(RampCrate, FightResFloor.material);
                MeshRenderer RumbleStationRankSign = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.RankSigns.RankSign.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(RumbleStationRankSign, material);
                MeshRenderer MeasureArea = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.MeasureArea.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(MeasureArea, material);
                MeshRenderer WoodsetLarge = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.Wood.Bench.WoodsetLarge.GetGameObject().GetComponent<MeshRenderer>();
                WoodsetLarge.material = FightResFloor.material;
                MeshRenderer ParkboardModel = Calls.GameObjects.Gym.Logic.HeinhouserProducts.Parkboard.Model.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRendererMaterials0(ParkboardModel, FightResFloor.material);
                MeshRenderer ParkboardRotatingScreen = Calls.GameObjects.Gym.Logic.HeinhouserProducts.Parkboard.RotatingScreen.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(ParkboardRotatingScreen, FightResFloor.material);
                // Takes the display's first child; the loop then expects that child to have at
                // least four children and gives wood to the renderers of children 0 to 3.
                GameObject PrimaryDisplay = Calls.GameObjects.Gym.Logic.HeinhouserProducts.Parkboard.PrimaryDisplay.GetGameObject().transform.GetChild(0).gameObject;
                for (int i=0;i<4;i++) {
                    PrimaryDisplay.transform.GetChild(i).GetComponent<MeshRenderer>().material = FightResFloor.material;
                }
                // This is child 2 of the display object itself, not of the first child used above,
                // followed by that child's own first child.
                MeshRenderer PrimaryDisplayChild2 = Calls.GameObjects.Gym.Logic.HeinhouserProducts.Parkboard.PrimaryDisplay.GetGameObject().transform.GetChild(2).GetChild(0).gameObject.GetComponent<MeshRenderer>();
                PrimaryDisplayChild2.material = FightResFloor.material;
                GameObject ParkboardLeaderboardFrame = Calls.GameObjects.Gym.Logic.HeinhouserProducts.Leaderboard.Frame.GetGameObject();
                // Only frame children 0, 2, 3, 4, 5 and 11 get wood and child 12 gets metal; child
                // 1 and children 6 to 10 keep their materials.
                ParkboardLeaderboardFrame.transform.GetChild(0).GetComponent<MeshRenderer>().material = FightResFloor.material;
                ParkboardLeaderboardFrame.transform.GetChild(2).GetComponent<MeshRenderer>().material = FightResFloor.material;
                ParkboardLeaderboardFrame.transform.GetChild(3).GetComponent<MeshRenderer>().material = FightResFloor.material;
                ParkboardLeaderboardFrame.transform.GetChild(4).GetComponent<MeshRenderer>().material = FightResFloor.material;
                ParkboardLeaderboardFrame.transform.GetChild(5).GetComponent<MeshRenderer>().material = FightResFloor.material;
                ParkboardLeaderboardFrame.transform.GetChild(11).GetComponent<MeshRenderer>().material = FightResFloor.material;
                ParkboardLeaderboardFrame.transform.GetChild(12).GetComponent<MeshRenderer>().material = material;
                MeshRenderer WoodBridge = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.Wood.WoodsetLarge.GetGameObject().GetComponent<MeshRenderer>();
                WoodBridge.material = FightResFloor.material;
                MeshRenderer Bridge = Calls.GameObjects.Gym.Scene.GymProduction.MainStaticGroup.SpawnArea.PathToSchool.GetGameObject().GetComponent<MeshRenderer>();
                // This changes only the shader of the slot 1 instance, and the next call keeps
                // slot 1, so the change survives.
                Bridge.materials[1].shader = new Shader(material.shader.Pointer);
                ReskinMeshRendererMaterials0and2(Bridge, material);
                GameObject Signs = Calls.GameObjects.Gym.Scene.Dynamic.Signs.GetGameObject();
                for (int i=0; i<Signs.transform.childCount; i++) {
                    // For each sign, the renderer on its fourth child (index 3) is rebuilt into
                    // six slots with metal at 0 and 1, wood at 4 and its own materials at 2, 3 and
                    // 5.
                    ReskinSignMeshRenderer(Signs.transform.GetChild(i).GetChild(3).gameObject.GetComponent<MeshRenderer>(), FightResFloor.material, material);
                }
                MeshRenderer Woodset = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.School.WoodsetPlank.GetGameObject().GetComponent<MeshRenderer>();
                // Only the shader of slot 0 changes here; no slot of this renderer is replaced.
                Woodset.materials[0].shader = new Shader(material.shader.Pointer);
                MeshRenderer SchoolIndustrial = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.School.Industrial.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(SchoolIndustrial, material);
                MeshRenderer SchoolRoof = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.School.Roof.GetGameObject().GetComponent<MeshRenderer>();
                SchoolRoof.material = FightResFloor.material;
                GameObject Planks = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.RumbleStation.Planks.GetGameObject();
                for (int i=0; i<Planks.transform.childCount; i++) {
                    // Each direct plank child is turned fully wood; grandchildren are not visited.
                    ReskinMeshRenderer(Planks.transform.GetChild(i).gameObject.GetComponent<MeshRenderer>(), FightResFloor.material);
                }
                MeshRenderer BridgeToArena = Calls.GameObjects.Gym.Scene.GymProduction.MainStaticGroup.Bridge.BridgeMesh.GetGameObject().GetComponent<MeshRenderer>();
                // Slot 0 keeps its own material but takes the metal shader, while the next call
                // replaces slot 1 with the metal material itself and keeps slots from 2 up.
                BridgeToArena.materials[0].shader = new Shader(material.shader.Pointer);
                ReskinMeshRendererMaterials1(BridgeToArena, material);
                MainRim.material = material;
                MeshRenderer BridgeToArenaStairs = Calls.GameObjects.Gym.Scene.GymProduction.MainStaticGroup.GymArena.Stair.GetGameObject().GetComponent<MeshRenderer>();
                // All stair slots become metal.
                ReskinMeshRenderer(BridgeToArenaStairs, material);
                GameObject CarvingsPodium = Calls.GameObjects.Gym.Tutorial.WorldTutorials.CombatCarvings.GetGameObject();
                for (int i=0; i<CarvingsPodium.transform.childCount; i++) {
                    // Each podium's first child ends with five slots, its own slot 0, wood at 1
                    // and metal at 2 to 4, whatever count it had before.
                    ReskinPodiumMeshRenderer(CarvingsPodium.transform.GetChild(i).GetChild(0).gameObject.GetComponent<MeshRenderer>(), FightResFloor.material, material);
                }
                MeshRenderer StationTrackStop = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.HowardTrackStop.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(StationTrackStop, material);
                MeshRenderer StationFloor = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.StationFloor.GetGameObject().GetComponent<MeshRenderer>();
                // Same split as the station storage: slot 2 wood, then slots 0 and 1 metal, with
                // later slots kept.
                ReskinMeshRendererMaterials2(StationFloor, FightResFloor.material);
                ReskinMeshRendererMaterials0and1(StationFloor, material);
                MeshRenderer StationIndustrialSidePlint000 = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.StationSidePlint000.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(StationIndustrialSidePlint000, material);
                MeshRenderer StationIndustrialSidePlint001 = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.StationSidePlint001.GetGameObject().GetComponent<MeshRenderer>();
                // Slot 1 becomes wood and slot 0 metal; since the calls touch different slots,
                // swapping them gives the same result.
                ReskinMeshRendererMaterials1(StationIndustrialSidePlint001, FightResFloor.material);
                ReskinMeshRendererMaterials0(StationIndustrialSidePlint001, material);
                MeshRenderer StationStuds = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.StationStuds.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(StationStuds, material);
                MeshRenderer StationIndustrialWall = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.StationWall.GetGameObject().GetComponent<MeshRenderer>();
                // The wall, the track roof and the track wall below all get wood in slot 0 and
                // metal in slot 1, keeping any slots from 2 up.
                ReskinMeshRendererMaterials0(StationIndustrialWall, FightResFloor.material);
                ReskinMeshRendererMaterials1(StationIndustrialWall, material);
                MeshRenderer StationIndustrialStudsAndStrength = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.StudsAndStrength.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(StationIndustrialStudsAndStrength, material);
                MeshRenderer StationIndustrialTrack = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.Track.GetGameObject().GetComponent<MeshRenderer>();
                // Track slots 1 and 2 become metal, while slot 0 and any slots from 3 up stay as
                // they were.
                ReskinMeshRendererMaterials1and2(StationIndustrialTrack, material);
                MeshRenderer StationIndustrialTrackPillars = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.TrackPillars.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(StationIndustrialTrackPillars, material);
                MeshRenderer StationIndustrialTrackPlint = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.TrackPlint.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(StationIndustrialTrackPlint, material);
                MeshRenderer StationIndustrialTrackRoof = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.TrackRoof.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRendererMaterials0(StationIndustrialTrackRoof, FightResFloor.material);
                ReskinMeshRendererMaterials1(StationIndustrialTrackRoof, material);
                MeshRenderer StationIndustrialTrackWall = Calls.GameObjects.Gym.Scene.GymProduction.SubStaticGroupBuildings.HowardsPlace.TrackWall.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRendererMaterials0(StationIndustrialTrackWall, FightResFloor.material);
                ReskinMeshRendererMaterials1(StationIndustrialTrackWall, material);
                GameObject Woodset1 = Calls.GameObjects.Gym.Scene.GymProduction.MainStaticGroup.Woodset1.GetGameObject();
                for (int i=0;i<Woodset1.transform.childCount;i++) {
                    // Each direct child of this group is expected to carry a MeshRenderer and is
                    // turned fully wood.
                    ReskinMeshRenderer(Woodset1.transform.GetChild(i).gameObject.GetComponent<MeshRenderer>(), FightResFloor.material);
                }
                GameObject WoodStuff = Calls.GameObjects.Gym.Scene.GymProduction.MainStaticGroup.WoodStuff.Woodset2.GetGameObject();
                for (int i=0;i<WoodStuff.transform.childCount;i++) {
                    ReskinMeshRenderer(WoodStuff.transform.GetChild(i).gameObject.GetComponent<MeshRenderer>(), FightResFloor.material);
                }
                MeshRenderer HowardStorage = Calls.GameObjects.Gym.Logic.HeinhouserProducts.HowardRoot.Props.Storage.GetGameObject().GetComponent<MeshRenderer>();
                ReskinMeshRenderer(HowardStorage, material);
                GameObject HowardProps = Calls.GameObjects.Gym.Logic.HeinhouserProducts.HowardRoot.Props.GetGameObject();
                for (int i=0; i<5; i++) {
                    // The i + 1 offset skips child 0, so i = 0 reaches child 1 and i = 4 reaches
                    // child 5; children 1 to 5 get wood in slot 1.
                    ReskinMeshRendererMaterials1(HowardProps.transform.GetChild(i+1).GetComponent<MeshRenderer>(), FightResFloor.material);
                }
                MeshRenderer Tetherball0 = Calls.GameObjects.Gym.Logic.Toys.Tetherball0.GetGameObject().GetComponent<MeshRenderer>();
                // Order matters here: all slots go metal first, then slot 2 turns wood; swapping
                // the two calls would leave slot 2 metal.
                ReskinMeshRenderer(Tetherball0, material);
                ReskinMeshRendererMaterials2(Tetherball0, FightResFloor.material);
                MeshRenderer Tetherball0Ball = Calls.GameObjects.Gym.Logic.Toys.Tetherball0.Ball.GetGameObject().transform.GetChild(1).gameObject.GetComponent<MeshRenderer>();
                // Tints the ball's first material instance to RGB 0.5, 0.25, 0.3 with full alpha;
                // the next call keeps slot 0 and replaces only slots 1 and 2 with metal.
                Tetherball0Ball.material.color = new Color(0.5f,0.25f,0.3f,1f);
                ReskinMeshRendererMaterials1and2(Tetherball0Ball, material);
                MeshRenderer Tetherball1 = Calls.GameObjects.Gym.Logic.Toys.Tetherball1.GetGameObject().GetComponent<MeshRenderer>();
                // Same metal-then-wood order as the first pole, so its slot 2 also ends up wood.
                ReskinMeshRenderer(Tetherball1, material);
                ReskinMeshRendererMaterials2(Tetherball1, FightResFloor.material);
                MeshRenderer Tetherball1Ball = Calls.GameObjects.Gym.Logic.Toys.Tetherball1.Ball.GetGameObject().transform.GetChild(1).gameObject.GetComponent<MeshRenderer>();
                // Same tint and slot split as the first ball.
                Tetherball1Ball.material.color = new Color(0.5f,0.25f,0.3f,1f);
                ReskinMeshRendererMaterials1and2(Tetherball1Ball, material);
                // PoseBlocks is the first child of the selector's child 1; its parent's children 1
                // and 2 are its siblings, which are then reskinned metal together with their
                // direct children.
                MeshRenderer PoseBlocks = Calls.GameObjects.Gym.Logic.HeinhouserProducts.MoveLearning.MoveLearnSelector.PoseDisplaySelector.GetGameObject().transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>();
                ReskinMeshRenderer(PoseBlocks, material);
                ReskinMeshRendererWithChildren(PoseBlocks.gameObject.transform.parent.GetChild(1).GetComponent<MeshRenderer>(), material);
                ReskinMeshRendererWithChildren(PoseBlocks.gameObject.transform.parent.GetChild(2).GetComponent<MeshRenderer>(), material);
                // Same pattern under the selector's child 0: its first child, then that child's
                // siblings 1 and 2 with their direct children.
                MeshRenderer MoveCasts = Calls.GameObjects.Gym.Logic.HeinhouserProducts.MoveLearning.MoveLearnSelector.PoseDisplaySelector.GetGameObject().transform.GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>();
                ReskinMeshRenderer(MoveCasts, material);
                ReskinMeshRendererWithChildren(MoveCasts.gameObject.transform.parent.GetChild(1).GetComponent<MeshRenderer>(), material);
                ReskinMeshRendererWithChildren(MoveCasts.gameObject.transform.parent.GetChild(2).GetComponent<MeshRenderer>(), material);
                
            }
        }

        /// <summary>
        /// Reskins a renderer and then each of its direct children to one material; grandchildren
        /// are not visited, and each direct child is expected to carry a MeshRenderer.
        /// </summary>
        private void ReskinMeshRendererWithChildren (MeshRenderer meshRendererToBeReskinned, Material mat) {
            ReskinMeshRenderer(meshRendererToBeReskinned, mat);
            for (int i=0; i<meshRendererToBeReskinned.transform.childCount;i++) {
                ReskinMeshRenderer(meshRendererToBeReskinned.transform.GetChild(i).GetComponent<MeshRenderer>(), mat);
            }
        }

        /// <summary>
        /// Always leaves five slots regardless of the current count: the renderer's own slot 0,
        /// wood at 1 and metal at 2, 3 and 4. Because it reads slot 0, the renderer needs at least
        /// one material.
        /// </summary>
        private void ReskinPodiumMeshRenderer (MeshRenderer meshRendererToBeReskinned, Material woodMaterial, Material metalMaterial) {
            Material[] newMaterials = new Material[5];
            newMaterials[0] = meshRendererToBeReskinned.materials[0];
            newMaterials[1] = woodMaterial;
            newMaterials[2] = metalMaterial;
            newMaterials[3] = metalMaterial;
            newMaterials[4] = metalMaterial;
            meshRendererToBeReskinned.materials = newMaterials;
        }

        /// <summary>
        /// Always leaves six slots: metal at 0 and 1, wood at 4, and the renderer's own materials
        /// at 2, 3 and 5. Reading slot 5 means the renderer must already have at least six
        /// materials.
        /// </summary>
        private void ReskinSignMeshRenderer (MeshRenderer meshRendererToBeReskinned, Material woodMaterial, Material metalMaterial) {
            Material[] newMaterials = new Material[6];
            newMaterials[0] = metalMaterial;
            newMaterials[1] = metalMaterial;
            newMaterials[2] = meshRendererToBeReskinned.materials[2];
            newMaterials[3] = meshRendererToBeReskinned.materials[3];
            newMaterials[4] = woodMaterial;
            newMaterials[5] = meshRendererToBeReskinned.materials[5];
            meshRendererToBeReskinned.materials = newMaterials;
        }

        /// <summary>
        /// Fills a fresh array of the current slot count with the same material object and assigns
        /// it back. The array returned by materials is a copy, so writing into it would not reach
        /// the renderer. A renderer with no materials gets an empty array.
        /// </summary>
        private void ReskinMeshRenderer (MeshRenderer meshRendererToBeReskinned, Material mat) {
            Material[] newMaterials = new Material[meshRendererToBeReskinned.materials.Length];
            for (int i=0; i<meshRendererToBeReskinned.materials.Length;i++) {
                    newMaterials[i] = mat;
            }
            meshRendererToBeReskinned.materials = newMaterials;
        }

        /// <summary>
        /// Replaces slots 0 and 1 and copies the rest; for example four slots A, B, C, D become
        /// mat, mat, C, D, and a one-slot renderer only has slot 0 replaced because the loop stops
        /// at the current length.
        /// </summary>
        private void ReskinMeshRendererMaterials0and1(MeshRenderer meshRendererToBeReskinned, Material mat) {
            Material[] newMaterials = new Material[meshRendererToBeReskinned.materials.Length];
            for (int i=0; i<meshRendererToBeReskinned.materials.Length;i++) {
                if (i!=0 && i!=1) {
                    newMaterials[i] = meshRendererToBeReskinned.materials[i];
                }
                else
                {
                    newMaterials[i] = mat;
                }
            }
            meshRendererToBeReskinned.materials = newMaterials;
        }

        /// <summary>
        /// Replaces slots 0 and 2, so A, B, C becomes mat, B, mat; on a two-slot renderer only slot
        /// 0 changes.
        /// </summary>
        private void ReskinMeshRendererMaterials0and2(MeshRenderer meshRendererToBeReskinned, Material mat) {
            Material[] newMaterials = new Material[meshRendererToBeReskinned.materials.Length];
            for (int i=0; i<meshRendererToBeReskinned.materials.Length;i++) {
                if (i!=0 && i!=2) {
                    newMaterials[i] = meshRendererToBeReskinned.materials[i];
                }
                else
                {
                    newMaterials[i] = mat;
                }
            }
            meshRendererToBeReskinned.materials = newMaterials;
        }

        /// <summary>
        /// Replaces slots 1 and 2, so A, B, C, D becomes A, mat, mat, D; a one-slot renderer is
        /// reassigned unchanged.
        /// </summary>
        private void ReskinMeshRendererMaterials1and2(MeshRenderer meshRendererToBeReskinned, Material mat) {
            Material[] newMaterials = new Material[meshRendererToBeReskinned.materials.Length];
            for (int i=0; i<meshRendererToBeReskinned.materials.Length;i++) {
                if (i!=1 && i!=2) {
                    newMaterials[i] = meshRendererToBeReskinned.materials[i];
                }
                else
                {
                    newMaterials[i] = mat;
                }
            }
            meshRendererToBeReskinned.materials = newMaterials;
        }

        /// <summary>
        /// Replaces only slot 1; a renderer with a single material gets its original material back
        /// unchanged.
        /// </summary>
        private void ReskinMeshRendererMaterials1(MeshRenderer meshRendererToBeReskinned, Material mat) {
            Material[] newMaterials = new Material[meshRendererToBeReskinned.materials.Length];
            for (int i=0; i<meshRendererToBeReskinned.materials.Length;i++) {
                if (i!=1) {
                    newMaterials[i] = meshRendererToBeReskinned.materials[i];
                }
                else
                {
                    newMaterials[i] = mat;
                }
            }
            meshRendererToBeReskinned.materials = newMaterials;
        }

        /// <summary>
        /// Replaces only slot 2; a renderer with fewer than three materials is reassigned
        /// unchanged.
        /// </summary>
        private void ReskinMeshRendererMaterials2(MeshRenderer meshRendererToBeReskinned, Material mat) {
            Material[] newMaterials = new Material[meshRendererToBeReskinned.materials.Length];
            for (int i=0; i<meshRendererToBeReskinned.materials.Length;i++) {
                if (i!=2) {
                    newMaterials[i] = meshRendererToBeReskinned.materials[i];
                }
                else
                {
                    newMaterials[i] = mat;
                }
            }
            meshRendererToBeReskinned.materials = newMaterials;
        }

        /// <summary>
        /// Replaces only slot 0 and copies the rest; a renderer with no materials stays empty.
        /// </summary>
        private void ReskinMeshRendererMaterials0(MeshRenderer meshRendererToBeReskinned, Material mat) {
            Material[] newMaterials = new Material[meshRendererToBeReskinned.materials.Length];
            for (int i=0; i<meshRendererToBeReskinned.materials.Length;i++) {
                if (i!=0) {
                    newMaterials[i] = meshRendererToBeReskinned.materials[i];
                }
                else
                {
                    newMaterials[i] = mat;
                }
            }
            meshRendererToBeReskinned.materials = newMaterials;
        }
    }
}

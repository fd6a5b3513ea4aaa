// Stand-in for RumbleModdingAPI, the game's modding API: the map-initialized event and the Gym
// objects that the mod fetches, each found in the loaded scene by the path that its nesting names.
using System;
using UnityEngine;

namespace RumbleModdingAPI
{
    public static class Calls
    {
        /// <summary>Raised by the host once a map is initialized.</summary>
        public static Action onMapInitialized;

        public static class GameObjects
        {
            public static class Gym
            {
                public static class Logic
                {
                    public static class HeinhouserProducts
                    {
                        public static class HowardRoot
                        {
                            public class Props : GymObject<Props>
                            {
                                public class Storage : GymObject<Storage> { }
                            }
                        }

                        public static class Leaderboard
                        {
                            public class Frame : GymObject<Frame> { }
                        }

                        public static class MoveLearning
                        {
                            public static class MoveLearnSelector
                            {
                                public class PoseDisplaySelector : GymObject<PoseDisplaySelector> { }
                            }
                        }

                        public static class Parkboard
                        {
                            public class Model : GymObject<Model> { }
                            public class PrimaryDisplay : GymObject<PrimaryDisplay> { }
                            public class RotatingScreen : GymObject<RotatingScreen> { }
                        }
                    }

                    public static class Toys
                    {
                        public class Tetherball0 : GymObject<Tetherball0>
                        {
                            public class Ball : GymObject<Ball> { }
                        }

                        public class Tetherball1 : GymObject<Tetherball1>
                        {
                            public class Ball : GymObject<Ball> { }
                        }
                    }
                }

                public static class Scene
                {
                    public static class Dynamic
                    {
                        public class Crate : GymObject<Crate> { }
                        public class Signs : GymObject<Signs> { }
                    }

                    public static class GymProduction
                    {
                        public static class MainStaticGroup
                        {
                            public static class Bridge
                            {
                                public class BridgeMesh : GymObject<BridgeMesh> { }
                            }

                            public static class GymArena
                            {
                                public class ArenaMetalRim : GymObject<ArenaMetalRim> { }
                                public class Stair : GymObject<Stair> { }
                            }

                            public static class SpawnArea
                            {
                                public class PathToSchool : GymObject<PathToSchool> { }
                            }

                            public static class WoodStuff
                            {
                                public class Woodset2 : GymObject<Woodset2> { }
                            }

                            public class Woodset1 : GymObject<Woodset1> { }
                        }

                        public static class SubStaticGroupBuildings
                        {
                            public static class HowardsPlace
                            {
                                public class HowardTrackStop : GymObject<HowardTrackStop> { }
                                public class StationFloor : GymObject<StationFloor> { }
                                public class StationSidePlint000 : GymObject<StationSidePlint000> { }
                                public class StationSidePlint001 : GymObject<StationSidePlint001> { }
                                public class StationStuds : GymObject<StationStuds> { }
                                public class StationWall : GymObject<StationWall> { }
                                public class StudsAndStrength : GymObject<StudsAndStrength> { }
                                public class Track : GymObject<Track> { }
                                public class TrackPillars : GymObject<TrackPillars> { }
                                public class TrackPlint : GymObject<TrackPlint> { }
                                public class TrackRoof : GymObject<TrackRoof> { }
                                public class TrackWall : GymObject<TrackWall> { }
                            }

                            public static class RumbleStation
                            {
                                public class FightResFloor : GymObject<FightResFloor> { }
                                public class Industrial : GymObject<Industrial> { }
                                public class MeasureArea : GymObject<MeasureArea> { }
                                public class Planks : GymObject<Planks> { }
                                public class Root : GymObject<Root> { }
                                public class Storage : GymObject<Storage> { }

                                public static class RankSigns
                                {
                                    public class RankSign : GymObject<RankSign> { }
                                }

                                public static class Wood
                                {
                                    public static class Bench
                                    {
                                        public class WoodsetLarge : GymObject<WoodsetLarge> { }
                                    }

                                    public class WoodsetLarge : GymObject<WoodsetLarge> { }
                                }
                            }

                            public static class School
                            {
                                public class Industrial : GymObject<Industrial> { }
                                public class Roof : GymObject<Roof> { }
                                public class WoodsetPlank : GymObject<WoodsetPlank> { }
                            }
                        }
                    }
                }

                public static class Tutorial
                {
                    public static class WorldTutorials
                    {
                        public class CombatCarvings : GymObject<CombatCarvings> { }
                    }
                }
            }
        }
    }

    /// <summary>A Gym object, found by the names of T and of the classes it is nested in below Gym.</summary>
    public abstract class GymObject<T>
    {
        /// <summary>The object in the loaded scene, or null where it isn't there.</summary>
        public static GameObject GetGameObject()
        {
            string path = typeof(T).Name;
            for (Type outer = typeof(T).DeclaringType; outer != typeof(Calls.GameObjects.Gym); outer = outer.DeclaringType)
            {
                path = outer.Name + "/" + path;
            }
            return GameObject.Find(path);
        }
    }
}

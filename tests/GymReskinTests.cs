/*
 * Checks the mod against the Gym that GymScene builds. The first test keeps the slot materials
 * from before the map-initialized event and then asserts which slots hold the shared metal and
 * wood instances. The second test snapshots every slot as text and asserts that the event leaves
 * it unchanged, both before any scene load and after a scene other than Gym.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using RumbleModdingAPI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace CharredGym.Tests
{
    public class GymReskinTests : IDisposable
    {
        private const string Station = "Scene/GymProduction/SubStaticGroupBuildings/RumbleStation/";

        /// <summary>
        /// xUnit disposes each test's instance after the test; the event is static, so a handler
        /// added in one test would still run in the next without this.
        /// </summary>
        public void Dispose() => Calls.onMapInitialized = null;

        private static MeshRenderer Renderer(string path) => GameObject.Find(path).GetComponent<MeshRenderer>();

        [Fact]
        public void MapInitializedInGymReskinsWithMetalAndWood()
        {
            GymScene.Load();
            main mod = new main();
            mod.OnLateInitializeMelon();
            mod.OnSceneWasLoaded(1, "Gym");
            // Kept before the event because the asserts compare by instance: Root's slot 0 is
            // expected to become the metal shared by other slots, and FightResFloor's slot 0 the
            // wood.
            Material metal = Renderer(Station + "Root").material;
            MeshRenderer floor = Renderer(Station + "FightResFloor");
            Material wood = floor.material;
            MeshRenderer signRenderer = Renderer("Scene/Dynamic/Signs/Signs.1/Signs.1.3");
            // materials returns a fresh array, so this holds the slots as they were before the
            // event, not a live view.
            Material[] sign = signRenderer.materials;
            MeshRenderer podiumRenderer = Renderer("Tutorial/WorldTutorials/CombatCarvings/CombatCarvings.1/CombatCarvings.1.0");
            Material[] podium = podiumRenderer.materials;
            MeshRenderer ballRenderer = Renderer("Logic/Toys/Tetherball0/Ball/Ball.1");
            Material ball = ballRenderer.material;

            Calls.onMapInitialized();

            Assert.Equal(new[] { metal, metal, wood }, Renderer(Station + "Storage").materials);
            Assert.Same(wood, floor.material);
            Assert.Equal(metal.shader.Pointer, wood.shader.Pointer);
            Assert.Same(metal, Renderer("Scene/GymProduction/MainStaticGroup/GymArena/ArenaMetalRim").material);
            Assert.Same(metal, Renderer("Logic/HeinhouserProducts/MoveLearning/MoveLearnSelector/PoseDisplaySelector/PoseDisplaySelector.0/PoseDisplaySelector.0.0").material);
            Assert.Equal(new[] { metal, metal, sign[2], sign[3], wood, sign[5] }, signRenderer.materials);
            Assert.Equal(new[] { podium[0], wood, metal, metal, metal }, podiumRenderer.materials);
            Assert.Equal(new[] { ball, metal, metal }, ballRenderer.materials);
            // The ball keeps its own slot-0 instance, as asserted above, but its colour is set on
            // that instance.
            Assert.Equal(new Color(0.5f, 0.25f, 0.3f, 1f), ball.color);
        }

        [Fact]
        public void MapInitializedOutsideGymChangesNoSlot()
        {
            Scene gym = GymScene.Load();
            // Each slot becomes name, shader pointer and colour, so a swapped shader or a set
            // colour shows up as a changed string.
            List<string> before = gym.roots.SelectMany(root => Slots(root.transform)).ToList();
            main mod = new main();
            mod.OnLateInitializeMelon();

            // Raised once before any scene-loaded call and once after the Park load at build index
            // 2.
            Calls.onMapInitialized();
            mod.OnSceneWasLoaded(2, "Park");
            Calls.onMapInitialized();

            Assert.Equal(before, gym.roots.SelectMany(root => Slots(root.transform)));
        }

        /// <summary>
        /// Depth first: a renderer's slots come before its children's, and children follow child
        /// order, so both snapshots line up entry by entry.
        /// </summary>
        private static IEnumerable<string> Slots(Transform transform) =>
            (transform.GetComponent<MeshRenderer>()?.materials ?? Array.Empty<Material>())
                .Select(material => $"{transform.gameObject.name}: {material.name} {material.shader.Pointer} {material.color}")
                .Concat(Enumerable.Range(0, transform.childCount).SelectMany(index => Slots(transform.GetChild(index))));
    }
}

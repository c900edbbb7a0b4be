using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// A mission from start to results: the path blocks and their spawns, enemies shooting, damage,
	// repair and crash, the ending's bomb drop, pickups and the presentation scripts.
	public class MissionFlowTests : GameTest
	{
		static GameObject Player { get { return GameObject.FindWithTag("ThePlayer"); } }

		static void StartMission(int stage)
		{
			Dialog.CurrentStage = stage;
			Host.Level(5, () => { });
			Host.Begin(6, MissionFlowScenes.Mission);
			Host.Step();
		}

		// The player flies through the current block's trigger.
		static void Pass()
		{
			TriggerNextBlock.TheCurrentBlock.transform.Find("Trigger").gameObject.SendMessage("OnTriggerEnter", Player.collider);
		}

		static void Hit(string part, string tag)
		{
			GameObject.Find(part).SendMessage("OnTriggerEnter", MissionFlowScenes.Thing(tag));
		}

		static GameObject Clone(string name) { return GameObject.Find(name + "(Clone)"); }

		static GameObject[] Soldiers()
		{
			return Enumerable.Range(1, 4).Select(i => Clone("Soldier" + i)).Where(g => g != null).ToArray();
		}

		[Fact]
		public void ABlockTriggerEndsTheIntroMovesTheNextBlockAndSpawnsItsEnemies()
		{
			StartMission(1);
			Assert.Matches(@"^Tgt - 9\d\d\d$", GameObject.Find("Distance").guiText.text);
			int target = DistanceTT.NextStop;

			Pass();

			GameObject block2 = GameObject.FindWithTag("Block2");
			Assert.Same(block2, TriggerNextBlock.TheCurrentBlock);
			Assert.Equal(new Vector3(0, 0, 1000), block2.transform.position);
			Assert.True(GameObject.Find("SmoothCamera").camera.enabled);
			Assert.False(GameObject.Find("IntroCamera").camera.enabled);
			Assert.False(PlaneController.Intro);
			Assert.True(Player.audio.isPlaying);
			Assert.Equal(1, TriggerNextBlock.BlockNumber);
			Assert.Equal(target, DistanceTT.DistanceToTarget);
			Assert.Equal(target - 1000, DistanceTT.NextStop);
			Vector3 car = GameObject.FindWithTag("Vehicule").transform.position;
			Assert.Contains(car, Enumerable.Range(1, 4).Select(i => block2.transform.Find("CivilVehicles/SpawnPoint" + i).position));
			Assert.Single(Soldiers());
			Assert.NotNull(Clone("ArmyTruck") ?? Clone("TransportCopter"));
			Assert.NotNull(Clone("ExtraMoney") ?? Clone("ExtraXP"));
			Assert.Empty(Host.Errors);
		}
	}
}

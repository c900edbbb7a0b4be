using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Level 3: browse the aircraft, paint, buy one with game money, upgrade it, Next/Back, pad.
	public class HangarTests : GameTest
	{
		static string Text(string name) { return GameObject.Find(name).guiText.text; }
		static float Alpha(string name) { return GameObject.Find(name).guiTexture.color.a; }
		static void Click(string name, string message = "OnMouseDown") { GameObject.Find(name).SendMessage(message); }
		static string Money(int amount) { return "$" + amount.ToString("N0"); }

		static bool Shown(string name)
		{
			GameObject go = GameObject.Find(name);
			return go.guiTexture != null ? go.guiTexture.enabled : go.guiText.enabled;
		}

		[Fact]
		public void ArrowsBrowseTheAircraftAndResetThePaint()
		{
			HangarScenes.Open();
			Assert.Equal("Spitfire", Text("AirCraftsName"));
			Assert.Equal(0.25f, Alpha("LeftArrow"));

			Click("RightArrow", "OnMouseUp");
			Host.Step();
			Click("RightArrow", "OnMouseUp");
			Host.Step();
			Click("LeftArrow", "OnMouseUp");
			Host.Run(2);

			Assert.Equal(1, InstPlayer.SelectedPlane);
			Assert.Single(GameObject.FindGameObjectsWithTag("ThePlayer"));
			Assert.NotNull(GameObject.Find("P38(Clone)"));
			Assert.Equal("P38 - Lightning", Text("AirCraftsName"));
			Assert.Equal("Army", PlaneTexture.SelectedColor);
			Assert.Equal(0.559f, GameObject.Find("ColorSelected").transform.position.x);
			Assert.Empty(Host.Errors);
		}
	}
}

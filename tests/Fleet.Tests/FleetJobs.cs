using System;
using Xunit;

namespace Game.Tests
{
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Fleet.Tests")]
	public partial class Jobs
	{
		private readonly GameFixture game;

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		[Fact]
		public void J19_Explore()
		{
			game.EnterGame();
			game.Click("uiCanvas/mainui/bottom/btnsH/content/shipBtn");
			game.Frames(30);
			System.IO.File.WriteAllText("/tmp/fleet_show.txt", Player.Host.Show(game.Find("uiCanvas")));
		}
	}
}

/*
 * Plays chains, bonuses, the bang button and shaking on a rigged board through the Board and Play
 * helpers, then checks the score, which balls were hit, ball types and the last sound played. Each
 * test starts again with Board.Start, and Rig gives chosen balls a type before a Drag or a click.
 */
using UnityEngine;
using Xunit;

// Balls 21..27 are row 3 of the board, each the neighbour of the next; 34 is above 27, 14 two rows below 28.
public class ChainTests
{
	[Fact]
	public void AChainOfThreeIsDestroyedAndScoresTenABall()
	{
		Board.Start();
		Board.Rig(1);
		Board.Rig(2, 21, 22, 23);
		Board.Drag(21, 22, 23);
		Assert.Equal(30, Board.Score);
		Assert.True(Board.Hit(21) && Board.Hit(22) && Board.Hit(23));
		Assert.False(Board.Hit(24));
		Assert.Equal("coin", GlobalVariables.player.sound.lastPlayed.name);
	}

	[Fact]
	public void ShortFarOtherColouredAndDraggedBackChainsAreRefused()
	{
		Board.Start();
		Board.Rig(1);
		Board.Rig(2, 21, 22, 23, 24);
		Board.Drag(21, 22);
		Board.Drag(14, 28, 35);
		Board.Drag(22, 23, 30);
		// Each is refused on its own ground: 21 to 22 is two balls, 14 to 28 skips a row, 30 is
		// not rigged with type 2, and the last drags back onto 23.
		Board.Drag(21, 22, 23, 23);
		Assert.Equal(0, Board.Score);
		Assert.False(Board.Hit(21) || Board.Hit(22) || Board.Hit(14));
		// A refused chain must also leave the ball's sprite fully opaque and nothing condemned.
		Assert.Equal(1f, Board.Ball(21).transform.parent.GetComponent<UISprite>().color.a);
		Assert.Empty(Object.FindObjectOfType<SelectedDestructor>().condemned);
	}
}

public class BonusTests
{
	[Fact]
	public void AChainOfFiveOrMoreUpgradesItsLastBallByLength()
	{
		int[] row = { 21, 22, 23, 24, 25, 26, 27, 34 };
		for (int length = 5; length <= 8; length++)
		{
			Board.Start();
			Board.Rig(1);
			int[] chain = row[..length];
			Board.Rig(2, chain);
			Board.Drag(chain);
			Assert.Equal(10 * length, Board.Score);
			// Length 5 gives type 10 and length 8 gives type 13, the same types the bonus tests
			// below rig at ball 23.
			Assert.Equal(10 + length - 5, Board.Ball(chain[length - 1]).type);
			Assert.False(Board.Hit(chain[length - 1]));
		}
		Assert.Equal(1, GlobalVariables.bonuses[3]);
	}

	[Fact]
	public void InPuzzleModeAChainOfFiveUpgradesNothing()
	{
		Board.Start("PUZZLE");
		Board.Rig(1);
		Board.Rig(2, 21, 22, 23, 24, 25);
		Board.Drag(21, 22, 23, 24, 25);
		Assert.True(Board.Hit(25));
		Assert.Equal(50, Board.Score);
	}

	[Fact]
	public void LightningInAChainClearsItsColourAndScores()
	{
		Board.Start();
		Board.Rig(1);
		Board.Rig(2, 21, 22, 40, 45);
		Board.Rig(13, 23);
		Board.Drag(21, 22, 23);
		Play.Run("wait 1");
		// The chain scores 30, and the four balls rigged with type 2 (21, 22, 40 and 45) score 10
		// each once the lightning has run.
		Assert.Equal(30 + 4 * 10, Board.Score);
		Assert.Equal("voltage", GlobalVariables.player.sound.lastPlayed.name);
	}

	[Fact]
	public void ExplosionAndBlackHoleInAChainHitTheBallsTheyTouch()
	{
		foreach (int bonus in new[] { 10, 12 })
		{
			Board.Start();
			Board.Rig(1);
			Board.Rig(2, 21, 22);
			Board.Rig(bonus, 23);
			Board.Drag(21, 22, 23);
			// 16 and 30 are one row from 23, while 9 and 37 are two rows away, so only the direct
			// neighbours are hit.
			Assert.True(Board.Hit(16) && Board.Hit(30));
			Assert.False(Board.Hit(9) || Board.Hit(37));
		}
	}
}

public class BangTests
{
	[Fact]
	public void TheBangButtonArmsABangAndTheClickedBallExplodes()
	{
		Board.Start();
		Play.Run("click BangButton", "click Ball24Sprite", "wait 0.1");
		Assert.Equal(2, GlobalVariables.bangCount);
		Assert.False(GlobalVariables.bangClicked);
		Assert.Equal(10, Board.Ball(24).type);
		// 17 and 31 are the balls one row below and one row above 24.
		Assert.True(Board.Hit(17) && Board.Hit(31));
		Assert.Equal("2", GameObject.Find("BangLabel").GetComponent<UILabel>().text);
	}

	[Fact]
	public void WithNoBangsLeftTheButtonIsRefused()
	{
		Board.Start();
		GlobalVariables.bangCount = 0;
		Play.Run("click BangButton", "click Ball24Sprite");
		Assert.False(GlobalVariables.bangClicked);
		Assert.Equal(0, GlobalVariables.bangCount);
		Assert.False(Board.Hit(17));
		Assert.Equal("click0", GlobalVariables.player.sound.lastPlayed.name);
	}
}

public class ShakeTests
{
	[Fact]
	public void TheShakeButtonOrAShakePushesEveryBallAndDropsTheChain()
	{
		Board.Start();
		Board.Rig(1);
		Input.HostMouseButton(true);
		foreach (int i in new[] { 21, 22, 23 }) Board.Ball(i).gameObject.SendMessage("OnDragOver", null);
		Play.Run("click Shake");
		Assert.Empty(Object.FindObjectOfType<SelectedDestructor>().condemned);
		// Every ball is checked, not only the three dragged ones, through its parent's body.
		Assert.All(Object.FindObjectOfType<BallGenerator>().balls, b => Assert.Equal(-0.25f, b.transform.parent.rigidbody2D.velocity.y, 3));
		Play.Run("shake 3 0 0");
		Assert.Equal(-0.5f, Board.Ball(0).transform.parent.rigidbody2D.velocity.y, 3);
		Input.HostMouseButton(false);
		Play.Run("wait 0.1");
		// The shake dropped the dragged chain, so releasing the mouse scores nothing.
		Assert.Equal(0, Board.Score);
	}
}

/*
 * Plays the game through Player's scenes: each test loads a scene, sends click, key and wait
 * commands, then checks what the last frame drew, the live components, static state and
 * PlayerPrefs. Because this state is static, the constructor resets it before every test and test
 * parallelization is off. The last tests build a bare CollisionDetector fight to check the damage
 * and round rules directly.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//The jobs, played through the player's scenes as a user plays them, then the rules they rest on.
public class GameTests {
	public GameTests(){
		// Each test gets its own empty prefs file, so totals and unlocks written by one test do
		// not reach the next.
		PlayerPrefs.path = Path.GetTempFileName();
		GameSettings.gameMode = GameMode.SINGLE_MATCH;
		GameSettings.selectedCharacter = null;
		// With a null player and a NOT_SELETED difficulty, the next Tournament scene acts as a
		// first visit and shows the difficulty menu.
		Tournament.player = null;
		Tournament.opponent = null;
		Tournament.tournamentDifficulty = GameDifficulty.NOT_SELETED;
	}

	/// <summary>
	/// Loading alone runs nothing; this frame calls each component's Start, then Update, and fills
	/// Player.drawn through OnGUI.
	/// </summary>
	static void start(string scene){
		Player.load(scene);
		Player.frame();
	}

	static bool drawn(string kind, string text){
		return Player.drawn.Any(d => d.kind == kind && d.text.Contains(text));
	}

	static void press(string button){
		// First throws if no button with exactly this text was drawn in the last frame, which
		// fails the test.
		Rect r = Player.drawn.First(d => d.kind == "button" && d.text == button).rect;
		// A point one pixel inside the button's corner falls within its rectangle.
		Player.command("click " + (r.x + 1) + " " + (r.y + 1));
	}

	static T find<T>() where T : MonoBehaviour {
		return (T) Player.components.First(c => c is T);
	}

	//icon i of the character selection, then Select and the fade
	static void selectIcon(int i){
		// Icon i lies at x = 50 + 84*i on the row at y 384: icon 10 is at x 890, which the
		// tournament test shows to be TaoA.
		Player.command("click " + (50 + 84*i) + " 384");
		Player.command("click 900 650");
		// 2.1 seconds outlasts the fade, which the next test shows to end between 1.9 and 2.1
		// seconds.
		Player.command("wait 2.1");
	}

	//the match from the difficulty menu to the scene after it, the human attacking twice a second or never;
	//tells whether a round result was drawn with the loser knocked down and the winner in victory
	static bool playMatch(bool attack){
		bool resultDrawn = false;
		// At most 200 passes of about half a second each, ending as soon as the scene is no longer
		// Game.
		for(int i = 0; i < 200 && Player.scene == "Game"; i++){
			if(attack){
				Player.command("key space");
			}
			// wait 0.5 runs 25 frames at 50 per second.
			Player.command("wait 0.5");
			// Sampled after every wait, because the result label shows only for a while; all three
			// labels must be drawn in the same frame.
			resultDrawn |= drawn("label", "wins the round") && drawn("label", "knockdownStanding") && drawn("label", "victory");
		}
		return resultDrawn;
	}

	[Fact]
	public void mainMenuShowsTheTotalsAndStartsASingleMatch(){
		PlayerPrefs.SetInt("totalMatches", 7);
		PlayerPrefs.SetInt("totalWins", 4);
		start("MainMenu");
		Assert.True(drawn("label", "Matches: 7  Wins: 4"));
		press("Single match");
		Assert.Equal("SelectCharacter", Player.scene);
		Assert.Equal(GameMode.SINGLE_MATCH, GameSettings.gameMode);
	}

	[Fact]
	public void anIconAndSelectStoreTheCharacterAndLoadGameAfterTheFade(){
		start("SelectCharacter");
		Player.command("click 900 400");
		Player.frame();
		// The item drawn as frame now sits at x 848, under the click at 900.
		Assert.Equal(848, Player.drawn.First(d => d.text == "frame").rect.x);
		Player.command("click 900 650");
		// 1.9 seconds is 95 frames, still inside the fade.
		Player.command("wait 1.9");
		Assert.Equal("SelectCharacter", Player.scene);
		Player.command("wait 0.2");
		Assert.Equal("Game", Player.scene);
		Assert.Equal("TaoA", GameSettings.selectedCharacter);
	}

	[Fact]
	public void selectBeforeAnyIconDoesNothing(){
		start("SelectCharacter");
		Player.command("click 900 650");
		// Three seconds is longer than the fade, so a pending scene change would already have
		// happened.
		Player.command("wait 3");
		Assert.Equal("SelectCharacter", Player.scene);
		Assert.Null(GameSettings.selectedCharacter);
	}

	[Fact]
	public void aSingleMatchStartsWithTheSelectedCharacterAndTheDifficultyMenu(){
		start("SelectCharacter");
		selectIcon(1);
		// The Game scene loads at the end of the last wait frame; this frame runs its components'
		// Start before the settings are read.
		Player.frame();
		GameSettings settings = find<GameSettings>();
		Assert.Equal("AikoA", settings.playerA.name);
		Assert.NotEqual("AikoA", settings.playerB.name);
		Assert.Equal(GameRules.BEST_OF_3, settings.gameRules);
		Assert.True(drawn("button", "Easy") && drawn("button", "Hard"));
		press("Medium");
		Player.frame();
		Assert.Equal(GameDifficulty.MEDIUM, settings.gameDifficulty);
		Assert.False(drawn("button", "Medium"));
		Assert.True(drawn("label", "AikoA VS " + settings.playerB.name));
	}

	[Fact]
	public void theOpponentIsNeverPlayerAAndOnlyAnUnlockedVariant(){
		// MaiB and NinaC are unlocked and GwenC is set to 0; MaiB is also player A.
		PlayerPrefs.SetInt("unlocked_MaiB", 1);
		PlayerPrefs.SetInt("unlocked_NinaC", 1);
		PlayerPrefs.SetInt("unlocked_GwenC", 0);
		GameSettings.selectedCharacter = "MaiB";
		// Each of the 300 fresh Game scenes draws an opponent, and NinaC must appear at least once
		// among them.
		string[] drawnOpponents = Enumerable.Range(0, 300).Select(i => {
			start("Game");
			return find<GameSettings>().playerB.name;
		}).Distinct().ToArray();
		Assert.DoesNotContain("MaiB", drawnOpponents);
		Assert.Contains("NinaC", drawnOpponents);
		// Every opponent must be an A variant or the unlocked NinaC, so GwenC at 0 counts as
		// locked.
		Assert.All(drawnOpponents, navn => Assert.True(navn.EndsWith("A") || navn == "NinaC", navn));
	}

	/// <summary>
	/// Attacking twice a second must win the match and never attacking must lose it; either way one
	/// match is counted.
	/// </summary>
	[Theory]
	[InlineData(true, 1)]
	[InlineData(false, 0)]
	public void aSingleMatchEndsInTheMainMenuWithTheTotalsGrown(bool attack, int wins){
		start("SelectCharacter");
		selectIcon(0);
		press("Medium");
		Assert.True(playMatch(attack));
		Assert.Equal("MainMenu", Player.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("totalMatches", 0));
		Assert.Equal(wins, PlayerPrefs.GetInt("totalWins", 0));
	}

	[Fact]
	public void aTournamentMatchAddsItsRoundsToBothRecordsAndDrawsANewOpponent(){
		start("MainMenu");
		press("Tournament");
		selectIcon(10);
		Assert.Equal("Tournament", Player.scene);
		press("Medium");
		// The click sets tournamentDifficulty, but that OnGUI call returns right after; this frame
		// draws the record and the opponent.
		Player.frame();
		Assert.Equal(GameDifficulty.MEDIUM, Tournament.tournamentDifficulty);
		string opponent = Tournament.opponent.navn;
		Assert.True(drawn("label", "Next opponent: " + opponent));
		press("Fight");
		Player.frame();
		// No difficulty menu may be drawn in the Game scene once the tournament has one.
		Assert.False(drawn("button", "Medium"));
		Assert.True(drawn("label", "TaoA VS " + opponent));
		playMatch(true);
		Assert.Equal("Tournament", Player.scene);
		Player.frame();
		TournamentPlayer player = Tournament.player;
		// Winning two rounds ends a best-of-3, and after a single match the running record equals
		// that match's rounds.
		Assert.Equal(2, player.recentWins);
		Assert.Equal(new[] {2, player.recentLosses}, new[] {player.wins, player.losses});
		Assert.True(drawn("label", "Last match: TaoA 2 - " + player.recentLosses + " " + opponent));
		// Tournament matches must leave the main menu totals unchanged.
		Assert.Equal(0, PlayerPrefs.GetInt("totalMatches", 0));
		for(int i = 0; i < 100; i++){
			// Each revisit draws a new opponent, which Tournament.Start redraws until it differs
			// from the player's own name.
			start("Tournament");
			Assert.NotEqual("TaoA", Tournament.opponent.navn);
		}
	}

	//----- the rules the fight rests on:

	static CollisionDetector fighters(int healthA, int healthB){
		// A scene name with no entry loads no components, so the detector made next is the only
		// one the frames run.
		Player.load("Fight");
		CollisionDetector detector = (CollisionDetector) new GameObject().AddComponent("CollisionDetector");
		// A new CharacterSM keeps its defaults: 10 damage per attack and a standingIdle start.
		detector.mA = new MachineInstance(new CharacterSM { name = "TaoA" });
		detector.mB = new MachineInstance(new CharacterSM { name = "AikoA" });
		detector.caA = new CharacterAttributes { health = healthA };
		detector.caB = new CharacterAttributes { health = healthB };
		return detector;
	}

	[Fact]
	public void theRoundResultComesFromBothFightersHealth(){
		GameExecution execution = new GameExecution();
		(int, int, roundResult)[] cases = {(0, 0, roundResult.DRAW), (10, 0, roundResult.PLAYER_A_WINS),
			(-10, 10, roundResult.PLAYER_B_WINS), (10, 10, roundResult.NOT_OVER)};
		foreach(var (a, b, result) in cases){
			execution.collisionDetector = fighters(a, b);
			// The case (-10, 10) shows that health below zero counts as out, as zero does.
			Assert.Equal(result, execution.checkIfRoundOver());
		}
	}

	[Fact]
	public void anAttackLandsOnlyWhileTheRoundIsUndecidedAndTheTargetStands(){
		CollisionDetector detector = fighters(10, 10);
		detector.mA.attack();
		detector.mB.attack();
		// Both hits are judged before either lands, so each takes 10 from 10 and both end at 0.
		Player.frame();
		Assert.Equal(new[] {0, 0}, new[] {detector.caA.health, detector.caB.health});

		detector = fighters(100, 0);
		detector.mB.attack();
		// B's attack fails because B's own health is already 0, so A keeps 100.
		Player.frame();
		Assert.Equal(100, detector.caA.health);

		detector = fighters(100, 100);
		detector.mB.goToState("knockdownStanding");
		detector.mA.attack();
		// A target in knockdownStanding takes no damage.
		Player.frame();
		Assert.Equal(100, detector.caB.health);
	}
}

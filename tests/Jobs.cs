// One test a job of shared/JOBS.md, then the rules the jobs rest on. Each builds its levels and
// drives them through the start's host, on the engine stand-in's frame loop.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs
{
    readonly List<string> printed = new List<string>();
    readonly Host host = new Host();

    /// <summary>
    /// xUnit makes a new instance for every test, so this reset runs before each one.
    /// </summary>
    public Jobs()
    {
        Scene.Reset();
        Scene.Output = printed.Add;
        // The scripts' statics outlive a level, as they outlive a scene in Unity.
        sound1.sound = 1;
        lives.currentlive = lives.max = 0;
        Powern.power = magnet.power = shieldn.power = 0;
    }

    void Run(string lines)
    {
        host.Run(new StringReader(lines));
        // SendMessage prints a line starting with "Error" when nothing receives it, so a message
        // with no receiver fails any test. The whole output is checked, earlier runs included.
        Assert.DoesNotContain(printed, line => line.StartsWith("Error"));
    }

    static GameObject Named(string name)
    {
        // Unlike GameObject.Find, this also returns inactive objects. It gives null when no object
        // has the name, and then Text and At throw.
        return Scene.objects.Find(o => o.name == name);
    }

    static string Text(string name)
    {
        return Named(name).GetComponent<TextMesh>().text;
    }

    static Vector3 At(string name)
    {
        return Named(name).transform.position;
    }

    [Fact]
    public void Buy()
    {
        Run(@"
level store
object balance
add TextMesh
add balance
object Buyshield
add buy
object shield_remain in Buyshield
add TextMesh
set coins 200
load store
click Buyshield
click Buyshield");
        // 200 - 150 leaves 50, too few for a second shield, so the two taps buy only one.
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("shield"));
        Assert.Equal("Shield Remain: 1", Text("shield_remain"));
        Assert.Equal(" 50 ", Text("balance"));
    }

    [Fact]
    public void PlayGoesThroughLoadingToTheGame()
    {
        Run(@"
level menu
object play
add play
level loading
object loader
add loading
level game
load menu
click play
frames 1");
        Assert.Equal(new[] { "level loaded: menu", "level loaded: loading", "level loaded: game" }, printed);
    }

    [Fact]
    public void StartSetsTimeGoingAndPutsPauseOnScreen()
    {
        Run(@"
level menu
object start
add start
level loading2
object loader
add loading2
level game
object pause 0 10 0
add pause
level game2
object pause 0 10 0
add pause");
        // Ten rounds, because the checks after the loop need game and game2 each to have been
        // reached at least once.
        for (int i = 0; i < 10; i++)
        {
            // Time is stopped first, so the check below proves that start sets it going again.
            Time.timeScale = 0;
            Run("load menu\nclick start\nframes 2");
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(4.82f, At("pause").y);
        }
        Assert.Contains("level loaded: game", printed);
        Assert.Contains("level loaded: loading2", printed);
        Assert.Contains("level loaded: game2", printed);
    }

    [Fact]
    public void ScreensLoadInTurnAndTheMenuKeepsTimeGoing()
    {
        Run(@"
level menu
object store
add store
object play
add play
level store
object next
add next
object main_menu
add main_menu
level store2
object prev
add prev
load menu
click store
click next
click prev");
        Time.timeScale = 0;
        Run("click main_menu");
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        // A frame in the menu must keep time going, so it is stopped again before the frame.
        Run("frames 1");
        Assert.Equal(1, Time.timeScale);
        // Substring(14) cuts off "level loaded: ", which is 14 characters long.
        Assert.Equal(new[] { "menu", "store", "store2", "store", "menu" }, printed.Select(line => line.Substring(14)));
    }

    [Fact]
    public void ExitQuitsAndEscapeQuitsOrGoesBackToTheMenu()
    {
        Run(@"
level menu
object exit
add exit
object exit2
add exit2
object cam
add AudioSource
add Camera
add camera
level help
object music
add AudioSource
add Camera
add sound_main
load menu
click exit
click exit2
key Escape
load help
key Escape");
        Assert.Equal(new[] { "level loaded: menu", "quit", "quit", "quit", "level loaded: help", "level loaded: menu" }, printed);
    }

    [Fact]
    public void VolumeFollowsTheSoundSettingAndTheScreenIsSetUp()
    {
        Run(@"
level game
object cam
add AudioSource
add Camera
add camera
object music
add AudioSource
add Camera
add sound_main
object rock
add AudioSource
add runObs
object rock2
add AudioSource
add runObs2
object player
add AudioSource
add Animator
add Dianosor");
        sound1.sound = 0;
        Run("load game\nframes 1");
        // Every object of this level carries an AudioSource; without one, GetComponent gives null
        // and the check throws.
        Assert.All(Scene.objects, o => Assert.Equal(0, o.GetComponent<AudioSource>().volume));
        sound1.sound = 1;
        Run("frames 1");
        Assert.Equal(0.5f, Named("cam").GetComponent<AudioSource>().volume);
        Assert.Equal(0.5f, Named("music").GetComponent<AudioSource>().volume);
        // The obstacles and the player take their volume only when the level loads, so the level
        // is loaded again before they are checked.
        Run("load game");
        Assert.Equal(0.3f, Named("rock").GetComponent<AudioSource>().volume);
        Assert.Equal(0.3f, Named("rock2").GetComponent<AudioSource>().volume);
        Assert.Equal(1, Named("player").GetComponent<AudioSource>().volume);
        Assert.Equal(1.7066667f, Named("cam").GetComponent<Camera>().aspect);
        Assert.Equal(1.7066667f, Named("music").GetComponent<Camera>().aspect);
        Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Run("level menu\nobject rate\nadd rate\nload menu\nclick rate");
        Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.example.runnergame", printed);
    }

    [Fact]
    public void ShareCarriesTheRunsScoreInTheGameElseTheBest()
    {
        Run(@"
level game
object share
add facebook
level menu
object share
add facebook
set high 77
load game");
        ScoreNew.points = 42;
        Run("click share\nload menu\nclick share");
        // Substring(12) cuts off "URL opened: ", which is 12 characters long.
        string[] urls = printed.Where(line => line.StartsWith("URL opened: ")).Select(line => line.Substring(12)).ToArray();
        Assert.Equal(2, urls.Length);
        Assert.Contains("&description=Hey%20i%20have%20scored%2042%20in%20", urls[0]);
        Assert.Contains("&description=Hey%20my%20highscore%20is%2077%20in%20", urls[1]);
        Assert.All(urls, url => Assert.DoesNotContain(" ", url));
        Assert.All(urls, url => Assert.DoesNotContain("%20%", url));
    }

    [Fact]
    public void LeaderboardSubmitsTheBest()
    {
        Run("level menu\nobject leaderboard\nadd leaderboard\nset high 30\nload menu\nclick leaderboard");
        Assert.Contains("score submitted: 30", printed);
    }

    [Fact]
    public void ConnectIsAnsweredByPlayGames()
    {
        Run("level menu\nobject play_games\nadd JSUseExample\nadd PlayServiceExample\nload menu\npress Connect");
        Assert.Contains("Player Connected Event received", printed);
    }

    [Fact]
    public void BuyPowerMagnetAndLife()
    {
        Run(@"
level store2
object balance
add TextMesh
add balance
object Buypower
add buy
object power_remain in Buypower
add TextMesh
object Buymag
add buy2
object boost_remain in Buymag
add TextMesh
object Buylife
add buy2
object life_remain in Buylife
add TextMesh
set coins 500
load store2
click Buypower
click Buymag
click Buylife");
        Assert.Equal("Power Remain: 1", Text("power_remain"));
        Assert.Equal("Magnet Remain: 1", Text("boost_remain"));
        Assert.Equal("Life Remain: 1", Text("life_remain"));
        Assert.Equal(1, PlayerPrefs.GetInt("boost"));
        // The three purchases cost 500 together, so the balance reaches exactly 0.
        Assert.Equal(" 0 ", Text("balance"));
    }

    [Fact]
    public void TheSavedGunIsEquippedAndATapEquipsAnother()
    {
        Run(@"
level equipment
object gun1
add equipment
object gun2
add equipment
object gun3
add equipment
object gun4
add equipment
object gun1_stat
add TextMesh
object gun2_stat
add TextMesh
object gun3_stat
add TextMesh
object gun4_stat
add TextMesh
object 1
add Animator enabled=False
object 2
add Animator enabled=False
object 3
add Animator enabled=False
object 4
add Animator enabled=False
level game
object g1
object g2
object g3
object g4
object manager
add GameManager guns=-,g1,g2,g3,g4
set gun_stat gun2
load equipment
frames 1");
        Assert.Equal("equipped", Text("gun2_stat"));
        Assert.True(Named("2").GetComponent<Animator>().enabled);
        Run("click gun3");
        Assert.Equal(new[] { "equip", "equip", "equipped", "equip" }, new[] { 1, 2, 3, 4 }.Select(i => Text("gun" + i + "_stat")));
        Assert.Equal(new[] { false, false, true, false }, new[] { 1, 2, 3, 4 }.Select(i => Named("" + i).GetComponent<Animator>().enabled));
        // The gun that loses the equipped place is turned to y 90.
        Assert.Equal(90, Named("2").transform.eulerAngles.y);
        Run("load game\nframes 1");
        // gN is at index N of guns, so only the saved gun3 is switched on in the game.
        Assert.Equal(new[] { false, false, true, false }, new[] { 1, 2, 3, 4 }.Select(i => Named("g" + i).activeSelf));
    }

    [Fact]
    public void TheRunScoresSpeedsUpAndScrolls()
    {
        Run(@"
level game
object score
add TextMesh
add ScoreNew
object lives
add lives
object player
add Animator
add DianosorAnim
object track 0 -10.99 0
add tread
object strip 0 10.99 0
add Tread2
object mill 0 -10.99 0
add mill
object mill2 0 10.99 0
add mill2");
        ScoreNew.score = 99;
        Run("load game\nframes 2");
        // The score shows 0 even though ScoreNew.score was 99 before the load.
        Assert.Equal("0", Text("score"));
        Assert.True(At("track").y > 12);
        Assert.True(At("strip").y < -12);
        Assert.True(At("mill").y > 18);
        Assert.True(At("mill2").y < -18);
        Assert.Equal(3, Named("player").GetComponent<Animator>().speed);
        // 2 + 638 = 640 frames, which is 640 / 60, about 10.7 s of game time.
        Run("frames 638");
        Assert.Equal("51", Text("score"));
        Assert.Equal(0.022f, ScoreNew.speed);
    }

    [Fact]
    public void ObstaclesAndCoinsComeOnTheirTimersAndObs2DropsOnlyLeftOfTwo()
    {
        Run(@"
level game
prefab rock
prefab coin
object obs -4 0 0
add obs Obstacle=rock coin=coin
object left -3 0 0
add obs2 Obstacle=rock coin=coin
object right -1 0 0
add obs2 Obstacle=rock coin=coin
load game
frames 600");
        GameObject[] rocks = Scene.objects.Where(o => o.name == "rock(Clone)").ToArray();
        Assert.Equal(8, rocks.Count(o => o.transform.position.x == -4));
        Assert.Equal(7, rocks.Count(o => o.transform.position.x == -3));
        // 15 = 8 + 7, so the obs2 at x -1 dropped none.
        Assert.Equal(15, rocks.Length);
        Assert.All(rocks, o => Assert.InRange(o.transform.position.y, 7, 13));
        Assert.Contains(Scene.objects, o => o.name == "coin(Clone)");
    }

    [Fact]
    public void ACoinFallsAndIsCollected()
    {
        Run(@"
level game
object player 0 -1.772107 -11.68939
add AudioSource
add Animator
add Dianosor coin=coin_sound
object coin(Clone) 0.7 5 -11.68939
add coin boom2=spark
object low 0.7 -7.9 -11.68939
add coin
prefab spark
add destroy2
load game
frames 5");
        Assert.True(At("coin(Clone)").y < 5);
        // A coin at y -7.9 is removed within 5 frames without being touched.
        Assert.Null(Named("low"));
        float score = ScoreNew.score;
        Run("hit coin(Clone) player");
        Assert.Equal(1, PlayerPrefs.GetInt("coins"));
        Assert.Equal(score + 5, ScoreNew.score);
        Assert.Null(Named("coin(Clone)"));
        Assert.Contains("sound coin_sound played on player", printed);
        Run("frames 100");
        // The spark outlives 100 frames but is gone by 160, so it lasts between about 1.67 and
        // 2.67 s of game time.
        Assert.NotNull(Named("spark(Clone)"));
        Run("frames 60");
        Assert.Null(Named("spark(Clone)"));
    }

    [Fact]
    public void TheMagnetPullsOnlyCoinsBelow1_3()
    {
        Run(@"
level game
object player 0 -1.772107 -11.68939
object low 0.7 1.3 -11.68939
add coin
object high 0.7 1.31 -11.68939
add coin
load game");
        magnet.power = 1;
        Run("frames 1");
        // The limit includes 1.3: the coin at 1.3 moves toward the player and the one at 1.31
        // stays where it is.
        Assert.True(At("low").x > 0.7f);
        Assert.True(At("low").y < 1.3f);
        Assert.Equal(0.7f, At("high").x);
    }

    [Fact]
    public void AHitCostsALifeAndTheLastEndsTheRun()
    {
        Run(@"
level game
object player 0 3 -11.68939
object score
add TextMesh
add ScoreNew
object lives
add lives
object damage1
object damage2
object damage3
object rock
add AudioSource
add runObs
load game
frames 10");
        Assert.Equal(2, lives.currentlive);
        float score = ScoreNew.score;
        Run("hit rock player");
        // Skip(1) passes over the first load. A hit that leaves a life plays the obstacle's sound
        // and loads the level again.
        Assert.Equal(new[] { "sound played on rock", "level loaded: game" }, printed.Skip(1));
        Run("frames 1");
        Assert.True(ScoreNew.score > score);
        Run("hit rock player\nframes 5");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("finish"));
        Assert.Equal(-1.772107f, At("player").y);
        Assert.Null(Named("damage1"));
        Assert.Equal(new[] { "sound played on rock", "vibrate" }, printed.Skip(3));
    }

    [Fact]
    public void AHitWithPowerOnScoresAndSmashesTheObstacle()
    {
        Run(@"
level game
object player
object rock2 1 2 3
add AudioSource
add runObs2 boom=destroy boom2=spark
prefab destroy
add destroy
prefab spark
add destroy2
load game");
        Powern.power = 1;
        ScoreNew.score = 0;
        Run("hit rock2 player");
        Assert.Equal(10, ScoreNew.score);
        Assert.Null(Named("rock2"));
        Assert.Equal(2, At("destroy(Clone)").y);
        Assert.Equal(3, At("spark(Clone)").z);
        Run("frames 45");
        Assert.Null(Named("destroy(Clone)"));
        // A powered hit costs no life, so the count stays at the 0 the constructor set.
        Assert.Equal(0, lives.currentlive);
    }

    [Fact]
    public void LivesComeFromStoredCredits()
    {
        Run(@"
level game
object lives
add lives
object damage1
object damage2
object damage3
level old
object score
add TextMesh
add score
object life4
object life5
object damage4
object damage5
set life 1
load game
frames 1");
        // One stored credit adds a life on top of the default: 2 + 1 = 3 here, and 3 + 1 = 4 in
        // the old level below. The credit is spent either way.
        Assert.Equal(3, lives.currentlive);
        Assert.Equal(0, PlayerPrefs.GetInt("life"));
        Assert.Null(Named("damage3"));
        Assert.NotNull(Named("damage2"));
        Run("set life 1\nload old\nframes 1");
        Assert.Equal(4, score.life);
        Assert.Equal(0, PlayerPrefs.GetInt("life"));
        // Skip(1) passes over score. For 4 lives, the fifth life and damage slots are removed.
        Assert.Equal(new[] { "life4", "damage4" }, Scene.objects.Skip(1).Select(o => o.name));
        Assert.Equal("Score: 0", Text("score"));
    }

    [Fact]
    public void PowerUpsAreGrantedSpentShownAndRunOut()
    {
        Run(@"
level game
object power_button
object power_count in power_button
add TextMesh
add Powern
object power_bar 10 -4.67 0
add power_bar
object bar6
object time3
object magnet_button
object magnet_count in magnet_button
add TextMesh
add magnet
object magnet_bar 5 -4.67 0
add magnet_bar
object bar2
object time
object shield_button
object shield_count in shield_button
add TextMesh
add shieldn
object shield_bar 10 -4.67 0
add shield_bar
object bar4
object time2
load game
frames 1");
        // Each power-up shows one use at the start of this level.
        Assert.Equal(new[] { "1", "1", "1" }, new[] { "power_count", "magnet_count", "shield_count" }.Select(Text));
        Assert.Equal(-0.14f, At("power_button").x);
        Run("click power_count\nclick magnet_count\nclick shield_count");
        Assert.Equal(new[] { "0", "0", "0" }, new[] { "power_count", "magnet_count", "shield_count" }.Select(Text));
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Powern.power, magnet.power, shieldn.power });
        Assert.Equal(new[] { -0.8099999f, -2.09f, -1.43f }, new[] { "bar6", "bar2", "bar4" }.Select(name => At(name).x));
        Assert.Equal(new[] { -4.1f, -4.1f, -4.1f }, new[] { "time3", "time", "time2" }.Select(name => At(name).y));
        Run("frames 1060");
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Powern.power, magnet.power, shieldn.power });
        Run("frames 40");
        // The shield runs out between frames 1061 and 1101, about 17.7 to 18.3 s. The other two
        // are still running then.
        Assert.Equal(new[] { 1, 1, 0 }, new[] { Powern.power, magnet.power, shieldn.power });
        Run("frames 2200");
        // By frame 3301, about 55 s, all three have run out, and the bars and timers are back at
        // their first places.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Powern.power, magnet.power, shieldn.power });
        Assert.Equal(new[] { 10f, 5, 10 }, new[] { "power_bar", "magnet_bar", "shield_bar" }.Select(name => At(name).x));
        Assert.Equal(new[] { -4.67f, -4.67f, -4.67f }, new[] { "power_bar", "magnet_bar", "shield_bar" }.Select(name => At(name).y));
        Assert.Equal(new[] { -8f, -8f, -8f }, new[] { "time3", "time", "time2" }.Select(name => At(name).y));
    }

    [Fact]
    public void APowerUpTapIsRefusedWithoutStockWhileOneRunsOrWithTimeStopped()
    {
        Run(@"
level game
object shield_button
object shield_count in shield_button
add TextMesh
add shieldn
object magnet_button
object magnet_count in magnet_button
add TextMesh
add magnet
set first2 1
set first3 1
set boost 2
load game
click shield_count");
        // No shield is in stock, so the tap starts nothing.
        Assert.Equal(0, shieldn.power);
        Assert.Equal("0", Text("shield_count"));
        Time.timeScale = 0;
        Run("click magnet_count");
        Assert.Equal(0, magnet.power);
        Time.timeScale = 1;
        // The second tap comes while the magnet runs and is refused, so only one of the 2 in stock
        // is spent.
        Run("click magnet_count\nclick magnet_count");
        Assert.Equal(1, magnet.power);
        Assert.Equal(1, PlayerPrefs.GetInt("boost"));
        Assert.Equal("1", Text("magnet_count"));
    }

    [Fact]
    public void ANewBestIsSavedAndShownWhenTheRunEnds()
    {
        Run(@"
level game
object player
object score
add TextMesh
add ScoreNew
object best
add TextMesh
add high
object rock
add AudioSource
add runObs
set high 5
load game
frames 110");
        Assert.Equal(8, PlayerPrefs.GetInt("high"));
        // The new best of 8 is saved during the run, but the text still shows the old 5 until the
        // run ends.
        Assert.Equal("5", Text("best"));
        // With one life left, the next hit ends the run.
        lives.currentlive = 1;
        Run("hit rock player");
        Assert.Equal("8", Text("best"));
    }

    [Fact]
    public void PauseStopsTheRunAndResumeSetsItGoing()
    {
        Run(@"
level game
object score
add TextMesh
add ScoreNew
object pause 0 4.82 0
add pause
object resume 0 4.82 0
add pause2
load game
frames 1
click pause");
        Assert.Equal(0, Time.timeScale);
        // pause and resume swap places: the one in use sits at 4.82 and the other at 10.
        Assert.Equal(new[] { 10, 4.82f }, new[] { At("pause").y, At("resume").y });
        float score = ScoreNew.score;
        Run("frames 10");
        // With time stopped, ten frames add nothing to the score.
        Assert.Equal(score, ScoreNew.score);
        Run("click resume");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { 4.82f, 10 }, new[] { At("pause").y, At("resume").y });
        Run("frames 10");
        Assert.True(ScoreNew.score > score);
    }

    [Fact]
    public void HelpScrollsButtonsPulseAndCloudsMoveOut()
    {
        Run(@"
level help
object help 0 0.1 0
add help
object text 0 5 0
add helpmove
object store 0 1.87 0
add store
object clouds
add Hnadle
object cloud1 1 3 0
object cloud2
object cloud3 2 0 0
object cloud4
load help
frames 1");
        Assert.Equal(1, Named("help").GetComponent<help>().flag);
        Assert.Equal(1, Named("store").GetComponent<store>().flag);
        Assert.Equal(5, At("text").y);
        Run("click help\nframes 150");
        Assert.True(At("text").y < 5);
        Assert.Equal(2.93f, At("text").x);
        Assert.Equal(new[] { 1, -15f, 10 }, new[] { At("cloud1").x, At("cloud1").y, At("cloud2").y });
        Assert.Equal(new[] { -10f, 10 }, new[] { At("cloud3").x, At("cloud4").x });
    }
}

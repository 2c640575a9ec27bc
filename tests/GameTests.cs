/*
 * Runs the real Game1 through ScriptedGame. Each test schedules clicks, keys and private field
 * writes by frame number. It can sample game fields through reflection in EachFrame after every
 * Update, and then plays to a fixed last frame and asserts on what it recorded. Test
 * parallelization is disabled because every test drives one shared X display with real pointer and
 * keyboard input, so concurrent runs would mix their input.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tower_Defense.Tests
{
    /// <summary>
    /// Each test runs the real Game1 under X; frames count Update calls, and the start click at
    /// frame 5 leaves the menu.
    /// </summary>
    public class GameTests
    {
        /// <summary>
        /// Window-relative coordinates of the buy and upgrade buttons, which share row y=550.
        /// </summary>
        const int BuyX = 675, UpgradeX = 750, ButtonY = 550;

        [Fact]
        public void MenuShotsFlyInTurn()
        {
            var game = new ScriptedGame(110);
            int shot1Flies = 0, shot2Flies = 0;
            game.EachFrame = () =>
            {
                // A shot counts as flying from the first frame its hit flag reads false. The zero
                // check keeps only that first frame, so a later relaunch cannot overwrite it.
                if (shot1Flies == 0 && !game.Get<clsshot>("menu_shot_1").hit) shot1Flies = game.Frame;
                if (shot2Flies == 0 && !game.Get<clsshot>("menu_shot_2").hit) shot2Flies = game.Frame;
            };
            game.Play();
            // No StartGame click is scheduled here, so the game must still be in the menu at frame
            // 110.
            Assert.True(game.Get<bool>("menu"));
            Assert.Equal(60, shot1Flies);
            Assert.Equal(100, shot2Flies);
        }

        [Fact]
        public void StartGameLeavesMenuAndSpawnsTanks()
        {
            // The start click comes at frame 5, and by frame 100 exactly one tank exists, since
            // the second arrives 60 frames after the first.
            var game = new ScriptedGame(100).StartGame().Play();
            Assert.False(game.Get<bool>("menu"));
            Assert.Single(game.Get<List<clstank>>("tanks"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExitButtonOrEscapeEndsRun(bool escapeInGame)
        {
            var game = new ScriptedGame(100);
            // Escape comes at frame 20, after the start click at 5; the other case clicks the exit
            // button in the menu at frame 5.
            if (escapeInGame) game.StartGame().Key(20, "Escape");
            else game.Click(5, 400, 437);
            game.Play();
            // The game ends before the release scheduled 5 frames after the press can run, so the
            // button and key are released here to keep them from staying held into the next test.
            ScriptedGame.Xdo("mouseup 1 keyup Escape");
            // ExitedByScript false means the run ended before frame 100, so the game called Exit
            // itself.
            Assert.False(game.ExitedByScript);
            Assert.Equal(escapeInGame, !game.Get<bool>("menu"));
        }

        [Fact]
        public void TankFollowsThePathAndLosesTheGameAtTheRightEdge()
        {
            var game = new ScriptedGame(1800).StartGame();
            clstank tank = null;
            int spawn = 0, secondSpawn = 0, lostAt = 0;
            var route = new List<Vector2>();
            game.EachFrame = () =>
            {
                var tanks = game.Get<List<clstank>>("tanks");
                if (tank == null && tanks.Count > 0) { tank = tanks[0]; spawn = game.Frame; }
                if (secondSpawn == 0 && tanks.Count > 1) secondSpawn = game.Frame;
                if (lostAt == 0 && game.Get<bool>("lost")) lostAt = game.Frame;
                // Positions are recorded from the spawn frame on, so route[0] is the spawn point.
                if (tank != null) route.Add(tank.position);
            };
            game.Play();

            Assert.Equal(new Vector2(-25, 225), route[0]);
            Assert.Equal(spawn + 60, secondSpawn);
            // These are the path's corners. IndexOf needs exact Vector2 equality, so the tank must
            // land on each corner exactly and not step past it.
            var markers = new[] { (100, 225), (100, 125), (225, 125), (225, 375), (350, 375), (350, 200), (450, 200), (450, 300), (625, 300), (625, 200), (725, 200), (725, 250) };
            var reached = markers.Select(m => route.IndexOf(new Vector2(m.Item1, m.Item2))).ToList();
            Assert.DoesNotContain(-1, reached);
            Assert.Equal(reached.OrderBy(i => i), reached);
            // The legs from (-25,225) through every marker to (800,250) add up to
            // 125+100+125+250+125+175+100+100+175+100+100+50+75 = 1600 pixels, which matches the
            // 1600 frames asserted here.
            Assert.Equal(spawn + 1600, lostAt);
            Assert.Equal(new Vector2(800, 250), tank.position);
        }

        [Fact]
        public void BuyTowerCostsFiveAndGivesOneUnplacedTowerThatDoesNotFire()
        {
            // Start money is 15. The first buy leaves 10, and the second click while a tower is
            // still unplaced (build true) buys nothing.
            var game = new ScriptedGame(200).StartGame().Click(20, BuyX, ButtonY).Click(40, BuyX, ButtonY).Play();
            var tower = Assert.Single(game.Get<List<clstower>>("towers"));
            Assert.True(tower.build);
            Assert.Empty(tower.shots);
            Assert.Equal(10, game.Get<int>("money"));
        }

        [Fact]
        public void BuyIsRefusedBelowFiveDollars()
        {
            var game = new ScriptedGame(40).StartGame();
            // Money is lowered to 4 at frame 15, before the buy click at 20, so the refusal must
            // leave it unchanged.
            game.At(15, () => game.Set("money", 4)).Click(20, BuyX, ButtonY).Play();
            Assert.Empty(game.Get<List<clstower>>("towers"));
            Assert.Equal(4, game.Get<int>("money"));
        }

        [Fact]
        public void PlaceTowerSnapsToItsCellAndAnOccupiedCellRefusesIt()
        {
            // (137,62) snaps to the 25-pixel cell at (125,50). (140,70) falls in that same cell,
            // so the second tower stays unplaced, and money is 15-5-5.
            var game = new ScriptedGame(100).StartGame()
                .Click(20, BuyX, ButtonY).Click(40, 137, 62)
                .Click(60, BuyX, ButtonY).Click(80, 140, 70).Play();
            var towers = game.Get<List<clstower>>("towers");
            Assert.Equal(2, towers.Count);
            Assert.False(towers[0].build);
            Assert.Equal(new Vector2(125, 50), towers[0].position);
            Assert.True(towers[1].build);
            Assert.Equal(5, game.Get<int>("money"));
        }

        [Fact]
        public void TowerShootsTanksAndEveryTwentiethKillDoublesNewTankLives()
        {
            var game = new ScriptedGame(400).StartGame();
            // With count_difficult at 19, the next kill is the 20th. (62,187) places the tower in
            // cell (50,175), beside the path.
            game.At(15, () => { game.Set("count_difficult", 19); game.Set("shot_strength", 2); }).Click(20, BuyX, ButtonY).Click(40, 62, 187);
            var fired = new List<int>();
            var livesTaken = new List<int>();
            var spawnedLives = new List<(int frame, int lives)>();
            var lives = new Dictionary<clstank, int>();
            int firstKill = 0;
            game.EachFrame = () =>
            {
                var tower = game.Get<List<clstower>>("towers").FirstOrDefault();
                // A placed tower whose shot_count reads zero is taken as a firing frame;
                // consecutive firings must be exactly 60 frames apart.
                if (tower != null && tower.shot_count == 0 && !tower.build) fired.Add(game.Frame);
                foreach (var tank in game.Get<List<clstank>>("tanks"))
                {
                    // A tank's lives are noted on first sight; afterwards each drop is logged, and
                    // with shot_strength 2 every drop must be 2.
                    if (!lives.ContainsKey(tank)) spawnedLives.Add((game.Frame, tank.lives));
                    else if (tank.lives < lives[tank]) livesTaken.Add(lives[tank] - tank.lives);
                    lives[tank] = tank.lives;
                }
                if (firstKill == 0 && game.Get<int>("points") > 0) firstKill = game.Frame;
            };
            game.Play();

            Assert.True(fired.Count >= 4);
            Assert.All(fired.Zip(fired.Skip(1)), f => Assert.Equal(60, f.Second - f.First));
            Assert.True(livesTaken.Count >= 3);
            Assert.All(livesTaken, taken => Assert.Equal(2, taken));
            Assert.NotEqual(0, firstKill);
            // Money is 10 after the purchase, so each point must have added one dollar.
            Assert.Equal(10 + game.Get<int>("points"), game.Get<int>("money"));
            Assert.Equal(6, game.Get<int>("tank_max_live"));
            // The 20th kill doubles tank_max_live from 3 to 6, so tanks seen before it carry 3
            // lives and those after carry 6.
            Assert.All(spawnedLives, s => Assert.Equal(s.frame < firstKill ? 3 : 6, s.lives));
            Assert.Contains(spawnedLives, s => s.frame > firstKill);
        }

        [Fact]
        public void UpgradeCostsTwentyOneAndDoublesStrength()
        {
            var game = new ScriptedGame(80).StartGame();
            game.At(15, () => game.Set("money", 30)).Click(20, BuyX, ButtonY)
                .Click(40, UpgradeX, ButtonY).Click(60, UpgradeX, ButtonY).Play();
            // 30 - 5 for the tower - 21 for the upgrade leaves 4. That is below 21, so the second
            // upgrade click is refused and strength stays 2.
            Assert.Equal(2, game.Get<int>("shot_strength"));
            Assert.Equal(4, game.Get<int>("money"));
            // The refused second click on the button does not place the tower under it either.
            Assert.True(game.Get<List<clstower>>("towers")[0].build);
        }

        [Fact]
        public void TankDestroysATowerInItsWay()
        {
            // (62,237) snaps to (50,225), on the first leg of the path at y=225.
            var game = new ScriptedGame(200).StartGame().Click(20, BuyX, ButtonY).Click(40, 62, 237);
            clstower placed = null;
            game.EachFrame = () => placed ??= game.Get<List<clstower>>("towers").FirstOrDefault(t => !t.build);
            game.Play();
            Assert.Equal(new Vector2(50, 225), placed.position);
            Assert.Empty(game.Get<List<clstower>>("towers"));
            Assert.NotEmpty(game.Get<List<clstank>>("tanks"));
        }

        [Fact]
        public void RAfterGameOverRestartsTheGame()
        {
            var game = new ScriptedGame(150).StartGame();
            // Non-default values are set first, and the tank is moved to (790,250) so it reaches
            // the right edge at 800 well before the r key at frame 130.
            game.At(15, () => { game.Set("money", 40); game.Set("points", 7); game.Set("shot_strength", 4); game.Set("tank_max_live", 6); })
                .Click(20, BuyX, ButtonY)
                .At(100, () => game.Get<List<clstank>>("tanks")[0].position = new Vector2(790, 250))
                .Key(130, "r");
            bool lost = false;
            (int towers, int tanks, int money, int points, int lives, int strength) restarted = default;
            game.EachFrame = () =>
            {
                // The tuple is captured once, on the first frame where lost turns false again, to
                // check that restart resets every field.
                if (game.Get<bool>("lost")) lost = true;
                else if (lost && restarted == default)
                    restarted = (game.Get<List<clstower>>("towers").Count, game.Get<List<clstank>>("tanks").Count, game.Get<int>("money"),
                        game.Get<int>("points"), game.Get<int>("tank_max_live"), game.Get<int>("shot_strength"));
            };
            game.Play();
            Assert.Equal((0, 0, 15, 0, 3, 1), restarted);
        }

        [Fact]
        public void TanksAndShotsCollideOnOverlapNotOnTouchingEdges()
        {
            // The four checks place the tank's 25-pixel square at 100..125 by 225..250. The tower
            // at (124,249) overlaps it by one pixel while (125,225) only touches its edge. The 9x9
            // shot at (92,217) reaches 101, and the one at (91,225) ends at 100.
            var tank = new clstank(null, new Vector2(4, 9), 1, 3);
            Assert.True(tank.Collide(new clstower(null, new Vector2(124, 249), 200), 25));
            Assert.False(tank.Collide(new clstower(null, new Vector2(125, 225), 200), 25));
            Assert.True(new clsshot(null, new Vector2(92, 217), new Vector2(9, 9), 2).Collides(tank, 25));
            Assert.False(new clsshot(null, new Vector2(91, 225), new Vector2(9, 9), 2).Collides(tank, 25));
        }
    }
}

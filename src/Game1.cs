/*
 * Runs a grid-based tower defense game in an 800 by 600 window, switching between an animated main
 * menu and the play field through the menu and lost flags. In play, each Update frame turns tanks
 * along a fixed route where they touch turn markers, and spawns a tank every 60 frames. The same
 * frame handles buying, placing and upgrading towers, fires and steers shots, applies damage and
 * removals, and raises tank lives after every 20 kills. Draw renders the active state from the
 * fields Update leaves behind, such as build_possible and build_tower_position. Clicks become
 * single actions through MouseClickPossible, which a button release rearms and each handled click
 * clears.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Tower_Defense
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        /// <summary>
        /// Side of one grid cell in pixels; tower placement snaps to it, and shots and collisions
        /// use it as the size of tanks and towers. clstank scales grid coordinates by a literal 25,
        /// so the two values must change together.
        /// </summary>
        int squarewidth = 25;
        List<clstower> towers = new List<clstower>();
        List<clstank> tanks = new List<clstank>();
        /// <summary>
        /// Lives given to each newly spawned tank; it doubles after every 20 kills and returns to 3
        /// on restart, while tanks already on the field keep the lives they spawned with.
        /// </summary>
        int tank_max_live = 3;

        /// <summary>
        /// Frames since the last spawn; a tank appears when this reaches 60.
        /// </summary>
        int tank_count = 0;

        /// <summary>
        /// Kills counted toward the next doubling of tank_max_live.
        /// </summary>
        int count_difficult = 0;

        /// <summary>
        /// Rearmed whenever the left button is up and cleared by each handled click, so holding the
        /// button down triggers one action rather than one per frame.
        /// </summary>
        Boolean MouseClickPossible;

        SpriteFont VenusRising;

        /// <summary>
        /// True when the cursor cell holds no placed tower; it is recomputed only while a tower
        /// waits to be placed, and Draw uses it to tint that tower.
        /// </summary>
        Boolean build_possible;
        /// <summary>
        /// Set on each buy click; it is false while a tower is already waiting to be placed, so at
        /// most one unplaced tower exists.
        /// </summary>
        Boolean buy_possible;
        /// <summary>
        /// Cursor position snapped down to the grid, updated every frame of play.
        /// </summary>
        Vector2 build_tower_position;

        /// <summary>
        /// Starting funds buy three towers at 5 each; each kill adds 1.
        /// </summary>
        int money = 15;
        int points = 0;

        cls_direction_arrow arrow_up_1;
        cls_direction_arrow arrow_up_2;
        cls_direction_arrow arrow_up_3;


        cls_direction_arrow arrow_right_1;
        cls_direction_arrow arrow_right_2;
        cls_direction_arrow arrow_right_3;
        cls_direction_arrow arrow_right_4;
        cls_direction_arrow arrow_right_5;
        cls_direction_arrow arrow_right_6;

        cls_direction_arrow arrow_down_1;
        cls_direction_arrow arrow_down_2;
        cls_direction_arrow arrow_down_3;

        clsButton buy_tower_button;
        clsButton upgrade_tower_button;

        /// <summary>
        /// Damage dealt by every shot, shared by all towers; each upgrade doubles it, so two
        /// upgrades make it 4.
        /// </summary>
        int shot_strength = 1;

        clsButton start_game_button, exit_button;
        /// <summary>
        /// Decorative shots that fly across the menu; their distance_tank and hit fields serve as a
        /// wait counter and a hidden flag.
        /// </summary>
        clsshot menu_shot_1, menu_shot_2;

        /// <summary>
        /// menu selects the screen; lost freezes play until R is pressed.
        /// </summary>
        Boolean lost = false, menu = true;


        Texture2D game_background;
        Texture2D main_menu;

        String version = "version 1.0";

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // The 800 by 600 back buffer is 32 by 24 cells of 25 pixels, and Update treats x of
            // 800 as the exit edge for tanks and shots.
            graphics.PreferredBackBufferWidth = 800;
            graphics.PreferredBackBufferHeight = 600;
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            IsMouseVisible = true;

           


            // Arrow positions are grid cells, which clstank.Collide scales by 25. A tank spawned
            // at cell (-1, 9) moves right to (4, 9) and turns up. It then turns at (4, 5), (9, 5),
            // (9, 15), (14, 15), (14, 8), (18, 8), (18, 12), (25, 12), (25, 8), (29, 8) and (29,
            // 10), and leaves rightward toward x 800.
            arrow_up_1 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_up"), new Vector2(4, 9), "up");
            arrow_up_2 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_up"), new Vector2(14, 15), "up");
            arrow_up_3 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_up"), new Vector2(25, 12), "up");

            arrow_right_1 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_right"), new Vector2(4, 5), "right");
            arrow_right_2 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_right"), new Vector2(9, 15), "right");
            arrow_right_3 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_right"), new Vector2(14, 8), "right");
            arrow_right_4 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_right"), new Vector2(18, 12), "right");
            arrow_right_5 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_right"), new Vector2(25, 8), "right");
            arrow_right_6 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_right"), new Vector2(29, 10), "right");

            arrow_down_1 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_down"), new Vector2(9, 5), "down");
            arrow_down_2 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_down"), new Vector2(18, 8), "down");
            arrow_down_3 = new cls_direction_arrow(Content.Load<Texture2D>("arrow_down"), new Vector2(29, 8), "down");

            // Buttons take size before position, while the shots below take position before size.
            buy_tower_button = new clsButton(Content.Load<Texture2D>("buy_tower"), new Vector2(50, 50), new Vector2(650, 525));
            upgrade_tower_button = new clsButton(Content.Load<Texture2D>("tower_upgrade"), new Vector2(50, 50), new Vector2(725, 525));

            start_game_button = new clsButton(Content.Load<Texture2D>("start_game_button"), new Vector2(300, 75), new Vector2(250, 300));
            exit_button = new clsButton(Content.Load<Texture2D>("exit_button"), new Vector2(300, 75), new Vector2(250, 400));


            // Both menu shots travel at 2 pixels per frame between x 190 and x 580.
            menu_shot_1 = new clsshot(Content.Load<Texture2D>("menu_shot"), new Vector2(190, 250), new Vector2(20, 20), 2);
            menu_shot_2 = new clsshot(Content.Load<Texture2D>("menu_shot"), new Vector2(580, 250), new Vector2(20, 20), 2);

            // With this 40-frame head start, shot 1 waits 60 frames before its first launch and
            // shot 2 waits 100, so their flights stay staggered.
            menu_shot_1.distance_tank =   40;
            menu_shot_2.distance_tank = 0;


            // hit hides a menu shot and starts its wait count.
            menu_shot_1.hit = true;
            menu_shot_2.hit = true;



            VenusRising = Content.Load<SpriteFont>("SpriteFont1");

            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            game_background = Content.Load<Texture2D>("background");
            main_menu = Content.Load<Texture2D>("main_menu_screen");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {

            // Disposes every loaded texture, including the textures of tanks, towers and shots
            // still held in the lists.
            arrow_up_1.texture.Dispose();
            arrow_up_2.texture.Dispose();
            arrow_up_3.texture.Dispose();

            arrow_right_1.texture.Dispose();
            arrow_right_2.texture.Dispose();
            arrow_right_3.texture.Dispose();
            arrow_right_4.texture.Dispose();
            arrow_right_5.texture.Dispose();
            arrow_right_6.texture.Dispose();

            arrow_down_1.texture.Dispose();
            arrow_down_2.texture.Dispose();
            arrow_down_3.texture.Dispose();

            buy_tower_button.texture.Dispose();
            upgrade_tower_button.texture.Dispose();

            menu_shot_1.texture.Dispose();
            menu_shot_2.texture.Dispose();

            start_game_button.texture.Dispose();
            exit_button.texture.Dispose();

            main_menu.Dispose();
            game_background.Dispose();

            foreach (clstank tank in tanks)
            {
                tank.texture.Dispose();
            }
            foreach (clstower tower in towers)
            {
                tower.texture.Dispose();
            }
            foreach (clstower tower in towers)
            {
                foreach (clsshot shot in tower.shots)
                {
                    shot.texture.Dispose();
                }
            } 
            }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                this.Exit();

            MouseState MS = Mouse.GetState();
            if (MS.LeftButton == ButtonState.Released) MouseClickPossible = true;

            KeyboardState KBS = Keyboard.GetState();
            if (KBS.IsKeyDown(Keys.Escape)) this.Exit();

            // The menu state animates the two shots and handles the two buttons.
            if (menu)
            {
                // While hidden, a shot counts frames in distance_tank; after 100 frames it is
                // reset to its starting side and shown again.
                if (menu_shot_1.hit) menu_shot_1.distance_tank ++;
                if (menu_shot_2.hit) menu_shot_2.distance_tank ++;

                if (menu_shot_1.distance_tank >= 100)
                {
                    menu_shot_1.distance_tank = 0;
                    menu_shot_1.hit = false;
                    menu_shot_1.position.X = 190;
                }
                if (menu_shot_2.distance_tank >= 100)
                {
                    menu_shot_2.distance_tank = 0;
                    menu_shot_2.hit = false;
                    menu_shot_2.position.X = 580;
                }


                // Shot 1 crosses 390 pixels to the right in 195 frames, then hides at x 580.
                if (!menu_shot_1.hit)
                {
                    menu_shot_1.position.X += menu_shot_1.speed;
                    if (menu_shot_1.position.X >= 580)
                    {
                        menu_shot_1.hit = true;
                    }

                }

                // Shot 2 mirrors shot 1, moving left from 580 to 190.
                if (!menu_shot_2.hit)
                {
                    menu_shot_2.position.X -= menu_shot_2.speed;
                    if (menu_shot_2.position.X <= 190)
                    {
                        menu_shot_2.hit = true;
                    }

                }


                // The play block below runs in this same frame once menu turns false, so the start
                // click is marked as used before that block runs.
                if (start_game_button.Click(MouseClickPossible))
                {
                    menu = false;
                    MouseClickPossible = false;
                }

                if (exit_button.Click(MouseClickPossible))
                {
                    this.Exit();
                }
            }

            if (!menu)
            {
                if (!lost)
                {


                    // Snaps the cursor to the top-left corner of its cell: mouse (137, 262) gives
                    // (125, 250).
                    build_tower_position = new Vector2(MS.X - MS.X % squarewidth, MS.Y - MS.Y % squarewidth);

                    // A tank changes heading only when its pixel position exactly equals a
                    // marker's scaled position. At speed 1 from (-25, 225) it passes every integer
                    // pixel on its line, so it reaches each marker exactly. The checks run before
                    // the move, so a turn takes effect in the same frame.
                    foreach (clstank tank in tanks)
                    {
                        if (tank.Collide(arrow_down_1))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_down");
                            tank.velocity = new Vector2(0, tank.speed);
                        }

                        if (tank.Collide(arrow_down_2))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_down");
                            tank.velocity = new Vector2(0, tank.speed);
                        }

                        if (tank.Collide(arrow_down_3))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_down");
                            tank.velocity = new Vector2(0, tank.speed);
                        }

                        if (tank.Collide(arrow_up_1))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_up");
                            tank.velocity = new Vector2(0, tank.speed * (-1));
                        }

                        if (tank.Collide(arrow_up_2))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_up");
                            tank.velocity = new Vector2(0, tank.speed * (-1));
                        }

                        if (tank.Collide(arrow_up_3))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_up");
                            tank.velocity = new Vector2(0, tank.speed * (-1));
                        }

                        if (tank.Collide(arrow_right_1))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_right");
                            tank.velocity = new Vector2(tank.speed, 0);
                        }

                        if (tank.Collide(arrow_right_2))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_right");
                            tank.velocity = new Vector2(tank.speed, 0);
                        }

                        if (tank.Collide(arrow_right_3))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_right");
                            tank.velocity = new Vector2(tank.speed, 0);
                        }

                        if (tank.Collide(arrow_right_4))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_right");
                            tank.velocity = new Vector2(tank.speed, 0);
                        }

                        if (tank.Collide(arrow_right_5))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_right");
                            tank.velocity = new Vector2(tank.speed, 0);
                        }

                        if (tank.Collide(arrow_right_6))
                        {
                            tank.texture = Content.Load<Texture2D>("tank_right");
                            tank.velocity = new Vector2(tank.speed, 0);
                        }
                        tank.position += tank.velocity;

                        // Reaching x 800 ends the game, but the remaining steps of this frame
                        // still run.
                        if (tank.position.X >= 800)
                        {
                            lost = true;
                        }
                    }

                    // One tank spawns every 60 frames at cell (-1, 9), which clstank turns into
                    // pixel (-25, 225), just off the left edge.
                    tank_count ++;
                    if (tank_count >= 60)
                    {
                        tank_count = 0;
                        tanks.Add(new clstank(Content.Load<Texture2D>("tank_right"), new Vector2(-1, 9), 1, tank_max_live));
                    }

                    // A bought tower starts in build mode at the snapped cursor, which is over the
                    // buy button at that moment, and follows the cursor until placed.
                    if (buy_tower_button.Click(MouseClickPossible) && money >= 5)
                    {

                        buy_possible = true;
                        foreach (clstower tower in towers)
                        {
                            if (tower.build) buy_possible = false;
                        }

                        if (buy_possible)
                        {
                            towers.Add(new clstower(Content.Load<Texture2D>("normal_tower"), build_tower_position, 200));
                            MouseClickPossible = false;
                            money -= 5;
                        }
                    }

                    // Because shot_strength is global, an upgrade affects every tower at once;
                    // each upgrade costs 21.
                    if (upgrade_tower_button.Click(MouseClickPossible) && money >= 21)
                    {
                        shot_strength *= 2;
                        MouseClickPossible = false;
                        money -= 21;
                    }



                    // For the tower in build mode, the cursor cell is blocked when any placed
                    // tower has exactly the same snapped position.
                    foreach (clstower tower in towers)
                    {
                        if (tower.build)
                        {
                            build_possible = true;

                            foreach (clstower build_tower in towers)
                            {
                                if (build_tower_position == build_tower.position && build_tower.build == false)
                                {
                                    build_possible = false;
                                }
                            }
                        }
                    }

                    // Clicks over either button are ignored for placement, so the click that
                    // bought a tower does not also drop it there; the buy step has also already
                    // cleared MouseClickPossible.
                    if (MS.LeftButton == ButtonState.Pressed && MouseClickPossible == true && !buy_tower_button.Mouse_there() && !upgrade_tower_button.Mouse_there())
                    {
                        foreach (clstower tower in towers)
                        {
                            if (tower.build == true && build_possible == true)
                            {
                                tower.position = build_tower_position;
                                tower.build = false;
                                MouseClickPossible = false;
                            }

                        }
                    }
                    // Only placed towers count toward firing. Each fires every 60 frames, and only
                    // while some tank exists, though the count still resets when none does.
                    foreach (clstower tower in towers)
                    {
                        if (!tower.build)
                        {
                            tower.shot_count++;
                        }
                        if (tower.shot_count >= 60)
                        {
                            tower.shot_count = 0;
                            if (tanks.Count > 0)
                            {
                                // Shots start at the tower's centre, half a cell in from its
                                // corner, and are 9 by 9 pixels moving at 2 pixels per frame.
                                tower.shots.Add(new clsshot(Content.Load<Texture2D>("shot"), new Vector2(tower.position.X + 0.5f * squarewidth, tower.position.Y + 0.5f * squarewidth), new Vector2(9, 9), 2));
                            }
                        }
                    }

                    // Each frame every shot retargets the nearest tank. distance_tank starts at
                    // 2000 and shrinks to the closest distance found, with ties going to the later
                    // tank in the list. Velocity is that direction scaled to the shot's speed,
                    // aimed at the tank's top-left corner. With no tanks the previous velocity is
                    // kept, which is zero for a new shot.
                    foreach (clstower tower in towers)
                    {
                        foreach (clsshot shot in tower.shots)
                        {
                            shot.distance_tank = 2000;
                            Vector2 distance2 = new Vector2(0, 0);

                            foreach (clstank tank in tanks)
                            {
                                distance2 = tank.position - shot.position;
                                if (distance2.Length() <= shot.distance_tank)
                                {
                                    shot.velocity = distance2;
                                    shot.distance_tank = distance2.Length();
                                    shot.velocity.Normalize();
                                    shot.velocity *= shot.speed;
                                }
                            }

                            shot.position += shot.velocity;
                        }

                    }

                    // A shot whose nearest tank is at least the tower range away (200 pixels) is
                    // dropped; with no tanks, distance_tank stays at 2000, so every shot is
                    // dropped.
                    foreach (clstower tower in towers)
                    {
                        foreach (clsshot shot in tower.shots)
                        {
                            if (shot.distance_tank >= tower.range) shot.hit = true;
                        }

                    }

                    // One shot can damage several overlapping tanks in the same frame, because
                    // setting hit does not stop the inner loop.
                    foreach (clstower tower in towers)
                    {
                        foreach (clsshot shot in tower.shots)
                        {
                            if (shot.position.X < 0 || shot.position.X > 800) shot.hit = true;

                            foreach (clstank tank in tanks)
                            {
                                if (shot.Collides(tank, squarewidth) == true)
                                {
                                    shot.hit = true;

                                    // A 3-life tank dies after three hits at strength 1, or after
                                    // two hits at strength 2, which leave it at -1.
                                    tank.lives -= shot_strength;
                                    // Only the hit that takes the tank to zero lives scores, so an
                                    // overlapping second shot does not pay twice.
                                    if (tank.lives <= 0 && tank.lives + shot_strength > 0)
                                    {
                                        // Each kill scores one point, pays one money and counts
                                        // toward the next difficulty step.
                                        points ++;
                                        money ++;
                                        count_difficult ++;
                                    }
                                }
                            }
                        }
                    }


                    // Dead tanks are removed only after all shots are handled.
                    tanks.RemoveAll(item => item.lives <= 0);


                    foreach (clstower tower in towers)
                    {
                        // Hit shots are removed only after all damage is dealt, so no list changes
                        // while the loops above iterate it.
                        tower.shots.RemoveAll(item => item.hit == true);
                    }
                    //kolize tank> tower a zrušení stavby

                    foreach (clstank tank in tanks)
                    {
                        foreach (clstower tower in towers)
                        {
                            // A tank driving over a tower destroys it; an unplaced tower still
                            // stands at the buy button, where no tank drives.
                            if (tank.Collide(tower, squarewidth))
                            {
                                tower.hit = true;
                            }
                        }

                    }

                    // After 20 kills, lives double for new spawns: 3 becomes 6, then 12.
                    if (count_difficult >= 20)
                    {
                        count_difficult = 0;
                        tank_max_live *= 2;
                    }

                    // Towers are removed last, so the shots stored inside them have already been
                    // processed this frame and disappear with them.
                    towers.RemoveAll(item => item.hit == true);
                }

                // Restart clears towers, tanks and their shots, and resets money, score, tank
                // lives and shot strength; play resumes on the next frame.
                if (lost)
                {
                    if (KBS.IsKeyDown(Keys.R))
                    {
                        towers.Clear();
                        tanks.Clear();
                        tank_max_live = 3;
                        shot_strength = 1;
                        money = 15;
                        points = 0;
                        lost = false;
                    }
                }



            }


            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            if (menu)
            {
                spriteBatch.Draw(main_menu, new Vector2(0, 0), Color.White);
                spriteBatch.Draw(start_game_button.texture, start_game_button.position, Color.White);
                spriteBatch.Draw(exit_button.texture, exit_button.position, Color.White);
                if (!menu_shot_1.hit) spriteBatch.Draw(menu_shot_1.texture, menu_shot_1.position, Color.White);
                if (!menu_shot_2.hit) spriteBatch.Draw(menu_shot_2.texture, menu_shot_2.position, Color.White);


            }

            // Draw order sets the layering: background, buttons, tanks, towers, shots, then text
            // on top.
            if (!menu)
            {

                spriteBatch.Draw(game_background, new Vector2(0, 0), Color.White);

                spriteBatch.Draw(buy_tower_button.texture, buy_tower_button.position, Color.White);
                spriteBatch.Draw(upgrade_tower_button.texture, upgrade_tower_button.position, Color.White);

                foreach (clstank tank in tanks)
                {
                    spriteBatch.Draw(tank.texture, tank.position, Color.White);
                }

                MouseState MS = Mouse.GetState();

                foreach (clstower tower in towers)
                {
                    // A tower in build mode is drawn at the cursor cell, green where it can be
                    // placed and red where it cannot.
                    if (tower.build && build_possible)
                    {
                        spriteBatch.Draw(tower.texture, build_tower_position, Color.Green);
                    }

                    if (tower.build && !build_possible)
                    {
                        spriteBatch.Draw(tower.texture, build_tower_position, Color.Red);
                    }

                    if (!tower.build)
                        spriteBatch.Draw(tower.texture, tower.position, Color.White);
                }





                foreach (clstower tower in towers)
                {
                    foreach (clsshot shot in tower.shots)
                    {
                        spriteBatch.Draw(shot.texture, shot.position, Color.White);
                    }

                }

                spriteBatch.DrawString(VenusRising, "score: " + points, new Vector2(600, 5), Color.Red);




                spriteBatch.DrawString(VenusRising, "money: " + money + " $", new Vector2(300, 5), Color.Red);



                // Tooltips are drawn to the left of the cursor because both buttons sit near the
                // right edge.
                if (buy_tower_button.Mouse_there())
                {
                    spriteBatch.DrawString(VenusRising, "buy tower   5$", new Vector2(MS.X - 220, MS.Y - 16), Color.Red);
                }

                if (upgrade_tower_button.Mouse_there())
                {
                    spriteBatch.DrawString(VenusRising, "upgrade tower   21$", new Vector2(MS.X - 330, MS.Y - 16), Color.Red);
                }

                spriteBatch.DrawString(VenusRising, "tank live: " + tank_max_live , new Vector2(10, 540), Color.Red);
                spriteBatch.DrawString(VenusRising, "tower strentgh: " + shot_strength, new Vector2(10, 570), Color.Red);
                if (lost)
                {
                    spriteBatch.DrawString(Content.Load<SpriteFont>("Game_Over"), "GAME OVER", new Vector2(150, 275), Color.Red);
                    spriteBatch.DrawString(VenusRising, "Press 'R' to restart", new Vector2(200, 330), Color.Red);
                }


            }


            // The version label is drawn in both the menu and the play state.
            spriteBatch.DrawString(VenusRising, version, new Vector2(5, 5), Color.Red);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}

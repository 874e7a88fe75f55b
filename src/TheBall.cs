/*
 * Runs the match ball. Each frame, Update adds arrow-key acceleration and gravity, applies contact
 * from each player in level.BallPlayer, and bounces the ball off the goal frames in level.Signs
 * and the pitch walls. It also credits goals, clamps velocity and moves the ball by a hundredth of
 * its velocity. A goal starts a 60-frame countdown in attentionTimer, which OnEndGoal steps down:
 * the ball switches to a burst animation, then either the match ends at goalsToWin or
 * OnRestoreBall respawns the ball. Draw counts down the match clock, raises the music pitch near
 * the end and stops a timed match at zero.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ObmeLia
{
    /// <summary>
    /// Reads and writes level state directly: controls, Content, BallPlayer, Signs, both team
    /// scores, music and the finish flags.
    /// </summary>
    class TheBall
    {
        #region Fields
        // Animations

        private Animation ballAnimation;

        private Animation ballBurstAnimation;

        /// <summary>
        /// Multiplied by weight each frame, so 3.2 * 10 adds 32 to velocity.Y, or 64 while the
        /// post-goal countdown doubles the weight.
        /// </summary>
        private const float gravity = 3.2f;

        public AnimationPlayer ballSprite;

        /// <summary>
        /// An 11 by 11 box whose top-left is the rounded position, e.g. (640.4, 359.6) gives (640,
        /// 360, 11, 11).
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get
            {
                int left = (int)Math.Round(position.X);
                int top = (int)Math.Round(position.Y);
                return new Rectangle(left, top, 11, 11);
            }
        }

        public bool IsAlive = true;

        /// <summary>
        /// Cleared when a goal is scored so the ball can't score again during the countdown;
        /// OnEndGoal sets it again once attentionTimer is back at 0.
        /// </summary>
        private bool payingAttention = true;

        /// <summary>
        /// Post-goal countdown in frames, set to 60 on a goal. While it is 2 or more, Update
        /// doubles gravity, ignores players and damps velocity proportionally instead of by a flat
        /// amount.
        /// </summary>
        int attentionTimer;

        /// <summary>
        /// Collision tally. Each wall or contact hit adds 1 or 2, and every frame that reaches the
        /// check with 1 or more removes 2, so the tally only climbs when the ball keeps hitting
        /// several things per frame. Reaching 10 respawns the ball. A count of 1 drops to -1 and
        /// stays there until the next hit.
        /// </summary>
        int DmgCount;

        /// <summary>
        /// Shared scale that multiplies the kick and dribble terms and divides the spin and bounce
        /// terms.
        /// </summary>
        const float ballDragFactor = 10f;

        /// <summary>
        /// Pitch offset sent to level.music as its Pitch variable; Draw raises it as the clock runs
        /// down.
        /// </summary>
        public float pitchIncrement;

        // Timer

        public double GameTimer;

        /// <summary>
        /// Seconds left on the match clock. LoadContent copies controls.startTime, Update removes
        /// one per elapsed second in timed play and holds the value at 1 otherwise.
        /// </summary>
        public double GameTimeLeft = 1f;

        //Tile Locations

        private bool column1;

        private bool column2;

        private bool column3;

        private bool column4;

        private Vector2 TileCenter = new Vector2(0, 0);

        /// <summary>
        /// Score that ends the match. A value of 0 means no limit, because OnEndGoal then always
        /// respawns the ball.
        /// </summary>
        public int goalsToWin = 10;

        // Physics state

        public bool isOnGround;

        /// <summary>
        /// Bottom edge of the bounding box stretched 6 pixels downward, recorded at the start of
        /// each Update before the ball moves.
        /// </summary>
        public float previousBottom;

        private Level level;

        /// <summary>
        /// friction and minimumFriction set how strongly bounces turn surface speed into spin;
        /// minimumFriction is also the flat 5 taken off each velocity axis per frame.
        /// </summary>
        private float friction = 10;

        private float frictionAdjust;

        private float minimumFriction = 5;

        /// <summary>
        /// Top-left of BoundingRectangle in screen pixels and the point passed to the sprite when
        /// drawing.
        /// </summary>
        public Vector2 position;

        /// <summary>
        /// Respawn point used by OnRestoreBall.
        /// </summary>
        private Vector2 startPosition = new Vector2(640, 360);

        private float weight = 10;

        private Vector2 momentum = new Vector2(20,20);

        /// <summary>
        /// Measured in hundredths of a pixel per frame. Update moves position by velocity / 100, so
        /// the ±800 clamp caps movement at 8 pixels per frame.
        /// </summary>
        private Vector2 velocity;

        /// <summary>
        /// Added to velocity each frame. Arrow keys build it in steps of 0.1, and each axis drops
        /// back to 0 when its keys are released.
        /// </summary>
        private Vector2 ballAcceleration;

        /// <summary>
        /// Rotation handed to the sprite in Draw. It grows by spinForceAdjust / 10 each frame and
        /// snaps to 0 once it reaches ±255.
        /// </summary>
        private float axis;

        private float spinForce;

        /// <summary>
        /// Spin picked up in bounces from the velocity running along the struck surface; it decays
        /// 1% per frame and drives axis.
        /// </summary>
        private float spinForceAdjust;

        #endregion Fields

        #region Properties

        #endregion Properties

        #region Initialization

        public TheBall(Level level,Vector2 position)
        {
            // Set before LoadContent, which reads level.controls and level.Content.
            this.level = level;

            // Puts the ball at startPosition with its upward launch velocity.
            OnRestoreBall();

            LoadContent();
        }

        public void LoadContent()
        {
            // Match length in seconds from the level settings; Draw formats it as minutes and
            // seconds.
            GameTimeLeft = level.controls.startTime;

            ballAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/TheBall"), 0.5f, true);
            ballBurstAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/TheBallBurst"), 0.075f, true);

            ballSprite.PlayAnimation(ballAnimation,1,true);

            // Score option 1, 2 or 3 gives 5, 10 or 15 goals. Any other value gives 0, which
            // OnEndGoal treats as play without a goal limit.
            switch (level.controls.ToScoreOption)
            {
                case 1: goalsToWin = 5; break;
                case 2: goalsToWin = 10; break;
                case 3: goalsToWin = 15; break;
                default: goalsToWin = 0; break;

            }

        }

        #endregion Initialization

        #region Update

        /// <summary>
        /// Updates the ball's velocity and position based on input, gravity, etc.
        /// </summary>
        public void Update(
            GameTime gameTime)
        {
            KeyboardState keyboardState = Keyboard.GetState();

            // Milliseconds pile up until they pass 999. Then one second comes off the clock and
            // the pile restarts at 0, discarding the remainder; at about 16.7 ms per frame that
            // happens every 60 frames.
            if (level.controls.isTimed)
            {
                GameTimer += gameTime.ElapsedGameTime.TotalMilliseconds;

                if (GameTimer > 999)
                {
                    GameTimer = 0;
                    GameTimeLeft -= 1;
                }
            }

            else
            {
                // Untimed matches keep the clock fixed at 1.
                GameTimeLeft = 1;
            }


            // The box is stretched 6 pixels down before its bottom is stored in previousBottom.
            Rectangle bounds = this.BoundingRectangle;
            bounds.Height += 6;

            previousBottom = bounds.Bottom;

            // Acceleration built up in the previous frame is applied before gravity and before
            // this frame's keys are read.
            velocity += ballAcceleration;

            // During the countdown the doubled weight pulls harder: 64 instead of 32 per frame.
            if (attentionTimer < 2)
            {
                velocity.Y += gravity * weight;
            }
            else
            {
                velocity.Y += gravity * (weight * 2);
            }
                        
            // Up takes priority over Down. Holding Up subtracts 0.1 per frame while the value is
            // above -100, and Down adds 0.1 while it is below 50. Otherwise the value resets to 0,
            // including when the held key's limit has been passed.
            if (keyboardState.IsKeyDown(Keys.Up) && ballAcceleration.Y > -100)
            {
                ballAcceleration.Y -= 0.1f;
            }
            else if (keyboardState.IsKeyDown(Keys.Down) && ballAcceleration.Y < 50)
            {
                ballAcceleration.Y += 0.1f;
            }         
            else
            {
                ballAcceleration.Y = 0;
            }

            // Left and Right are checked separately, so holding both applies -0.1 and +0.1, which
            // cancel. Unlike Y, reaching ±50 only stops growth.
            if (keyboardState.IsKeyDown(Keys.Left) && ballAcceleration.X > -50)
            {
                ballAcceleration.X -= 0.1f;
            }

            if (keyboardState.IsKeyDown(Keys.Right) && ballAcceleration.X < 50)
            {
                ballAcceleration.X += 0.1f;
            }

            // X acceleration resets only when neither horizontal key is down.
            if (keyboardState.IsKeyDown(Keys.Left) == false && keyboardState.IsKeyDown(Keys.Right) == false)
            {
                ballAcceleration.X = 0;
            }

            // Players are checked in list order, and each contact moves position, so each later
            // player and check sees the ball where the earlier one left it.
            foreach (ThePlayer otherPlayer in level.BallPlayer)
            {

                // F1 sets cmdReset on every player, because the key is checked once per player
                // inside this loop.
                if (keyboardState.IsKeyDown(Keys.F1))
                {
                    otherPlayer.cmdReset = true;
                }
                
                // No player contact while the post-goal countdown is 2 or more.
                if (attentionTimer < 2)
                {
                    // Foot contact is a player within 5 pixels of the point 28 below position. A
                    // dribbling player presses the ball down by 18; otherwise the ball is lifted
                    // by 10 times Kick, e.g. Kick 3 subtracts 30 from velocity.Y.
                    if ((Vector2.Distance(otherPlayer.position, new Vector2(position.X, position.Y + 28)) < 5 && otherPlayer.Dribble == true))
                    {
                        DmgCount++;

                        velocity.Y += 18;
                    }
                    else
                    {
                        if (Vector2.Distance(otherPlayer.position, new Vector2(position.X, position.Y + 28)) < 5)
                            velocity.Y -= ballDragFactor * otherPlayer.Kick;
                    }

                    // Dribble hold catches a ball within 23 pixels to either side and 23
                    // vertically. It pins the ball to that side, zeroes its X speed, then rebuilds
                    // it as the 23-pixel offset times 10 times Power, pulling back toward the
                    // player, plus half the player's X speed times BallControl. E.g. Power 1,
                    // BallControl 2 and player X speed 100 give -230 + 100 = -130 on the right
                    // side.
                    if (otherPlayer.Dribble == true)
                    {
                        if (position.X < otherPlayer.position.X + 23 && position.X > otherPlayer.position.X && position.Y >= otherPlayer.position.Y - 23 && position.Y <= otherPlayer.position.Y + 23)
                        {
                            DmgCount++;

                            position.X = otherPlayer.position.X + 23;
                            velocity.X = 0;

                            velocity.X += (otherPlayer.position.X - position.X) * ballDragFactor * otherPlayer.Power;
                            velocity.X += otherPlayer.velocity.X / 2f * otherPlayer.BallControl;
                            // The added 0.1 keeps the divisor nonzero when BallControl is 0.
                            velocity.Y -= otherPlayer.velocity.Y / ballDragFactor * ((otherPlayer.BallControl + otherPlayer.Jump) / 2f) / ((otherPlayer.BallControl / 2f) + 0.1f);
                            
                            // Extra vertical push only if the ball still moves right at least as
                            // fast as the player; in the example above -130 is less than 100, so
                            // it is skipped.
                            if (velocity.X >= otherPlayer.velocity.X)
                            {
                                velocity.Y += (100 * (otherPlayer.Power * (otherPlayer.Kick * ballDragFactor)) + (-otherPlayer.velocity.X / 2f)) / ((otherPlayer.BallControl / 2f) + 0.1f);
                            }
                        }
                        
                        // Mirror of the right-side hold, pinning the ball 23 pixels to the
                        // player's left.
                        if (position.X < otherPlayer.position.X && position.X > otherPlayer.position.X - 23 && position.Y >= otherPlayer.position.Y - 23 && position.Y <= otherPlayer.position.Y + 23)
                        {
                            DmgCount++;

                            position.X = otherPlayer.position.X - 23;
                            velocity.X = 0;
                                                        
                            velocity.X += (otherPlayer.position.X - position.X) * ballDragFactor * otherPlayer.Power;
                            velocity.X += otherPlayer.velocity.X / 2f * otherPlayer.BallControl;
                            velocity.Y -= otherPlayer.velocity.Y / ballDragFactor * ((otherPlayer.BallControl + otherPlayer.Jump) / 2f) / ((otherPlayer.BallControl / 2f) + 0.1f);

                            if (velocity.X <= otherPlayer.velocity.X)
                            {
                                velocity.Y += (100 * (otherPlayer.Power * (otherPlayer.Kick * ballDragFactor)) + (otherPlayer.velocity.X / 2f)) / ((otherPlayer.BallControl / 2f) + 0.1f);
                            }                                
                        }
                    }     

                    // Side push for any player, using a slightly taller window that reaches 27
                    // above. A dribble hold leaves the ball at exactly ±23, which these strict
                    // bounds exclude, so a hold and a push don't both fire for one player in the
                    // same frame.
                    if (position.X < otherPlayer.position.X + 23 && position.X > otherPlayer.position.X && position.Y >= otherPlayer.position.Y - 27 && position.Y <= otherPlayer.position.Y + 23)
                    {
                        DmgCount++;

                        position.X = otherPlayer.position.X + 23;

                        // The position terms of these two lines cancel, leaving 192 * (Power + 10
                        // * Kick) plus half the player's X speed. E.g. Power 1, Kick 1 and player
                        // speed 40 give 2112 + 20 = 2132, which the clamp later cuts to 800.
                        velocity.X += (192*(otherPlayer.Power + (otherPlayer.Kick * ballDragFactor)) - -otherPlayer.velocity.X - (otherPlayer.position.X + position.X) * ballDragFactor);
                        velocity.X += ((otherPlayer.position.X + position.X) * ballDragFactor + (-otherPlayer.velocity.X / 2f));

                        // The negated Kick makes this term lift the ball when Power and Kick are
                        // positive.
                        if (velocity.X >= otherPlayer.velocity.X)
                        {
                            velocity.Y += (100 * (otherPlayer.Power * (-otherPlayer.Kick * ballDragFactor)) + (-otherPlayer.velocity.X / 2f)) / (otherPlayer.BallControl / 2f);
                        }
                    }

                    // Mirror push to the left: the two subtractions net to -192 * (Power + 10 *
                    // Kick) plus half the player's X speed.
                    if (position.X < otherPlayer.position.X && position.X > otherPlayer.position.X - 23 && position.Y >= otherPlayer.position.Y - 27 && position.Y <= otherPlayer.position.Y + 23)
                    {
                        DmgCount++;

                        position.X = otherPlayer.position.X - 23;

                        velocity.X -= (192 * (otherPlayer.Power + (otherPlayer.Kick * ballDragFactor)) - otherPlayer.velocity.X - (otherPlayer.position.X - position.X) * ballDragFactor);
                        velocity.X -= ((otherPlayer.position.X - position.X) * ballDragFactor + (otherPlayer.velocity.X/2f));

                        if (velocity.X <= otherPlayer.velocity.X)
                        {                            
                            velocity.Y += (100 * (otherPlayer.Power * (-otherPlayer.Kick * ballDragFactor)) + (otherPlayer.velocity.X / 2f)) / (otherPlayer.BallControl / 2f);
                        }
                    }
                
                }
            }

            // Outside the countdown each axis loses a flat 5 toward zero. A component between 0
            // and 5 crosses zero instead of stopping, e.g. 3 becomes -2.
            if (attentionTimer < 2)
            {
                if (velocity.Y > 0)
                {
                    velocity.Y -= minimumFriction;
                }
                else if (velocity.Y < 0)
                {
                    velocity.Y += minimumFriction;
                }

                if (velocity.X > 0)
                {
                    velocity.X -= minimumFriction;
                }
                else if (velocity.X < 0)
                {
                    velocity.X += minimumFriction;
                }
            }
            else
            {
                // During the countdown velocity decays proportionally instead: X is divided by 1.1
                // and Y is halved each frame.
                velocity.X = velocity.X / 1.1f;
                velocity.Y = velocity.Y / 2f;
            }

            // Each sign is a goal frame. team1sGoal selects one of two mirrored sets of wall
            // boxes, all given as offsets from sign.position.
            foreach (Sign sign in level.Signs)
            {
                if (sign.team1sGoal == true)
                {
                    // Bounce shared by every vertical face. It pins the ball to the face and turns
                    // Y speed into spin as half the old spin plus velocity.Y, all over 500. It
                    // reverses X at 90%, since v - 1.9v = -0.9v, then takes 5% off both axes. E.g.
                    // X speed 200 becomes -180 then -171, and Y speed 300 with no prior spin gives
                    // 0.6.
                    if (position.X > sign.position.X + 60 && position.X < sign.position.X + 70 && position.Y < sign.position.Y - 112 && position.Y > sign.position.Y - 128)
                    {
                        DmgCount+=2;

                        position.X = sign.position.X + 70;
                        spinForceAdjust = (spinForceAdjust / 2) + ((velocity.Y / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.Y = velocity.Y - (spinForce / (friction * ballDragFactor));
                        velocity.X = velocity.X - (velocity.X * 1.9f);
                        velocity = velocity - (velocity / 20);
                    }

                    if (position.X > sign.position.X - 60 && position.X < sign.position.X - 45 && position.Y < sign.position.Y + 120 && position.Y > sign.position.Y - 120)
                    {
                        DmgCount+=2;

                        position.X = sign.position.X - 45;
                        spinForceAdjust = (spinForceAdjust / 2) + ((velocity.Y / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.Y = velocity.Y - (spinForce / (friction * ballDragFactor));
                        velocity.X = velocity.X - (velocity.X * 1.9f);
                        velocity = velocity - (velocity / 20);
                    }

                    // Faces struck from the opposite side subtract the Y term instead, so the spin
                    // turns the other way.
                    if (position.X > sign.position.X - 75 && position.X < sign.position.X - 60 && position.Y < sign.position.Y + 120 && position.Y > sign.position.Y - 120)
                    {
                        DmgCount+=2;

                        position.X = sign.position.X - 75;                       
                        spinForceAdjust = (spinForceAdjust / 2) - ((velocity.Y / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.Y = velocity.Y - (spinForce / (friction * ballDragFactor));
                        velocity.X = velocity.X - (velocity.X * 1.9f);
                        velocity = velocity - (velocity / 20);

                    }

                    // Top of the crossbar. X speed feeds the spin. Y speed above 5 reverses at 80%
                    // (v - 1.8v), anything slower is halved without reversing, then 5% and another
                    // 10% of Y come off. E.g. Y speed 100 becomes -80, -76, then -68.4.
                    if (position.X > sign.position.X - 120 && position.X < sign.position.X + 65 && position.Y < sign.position.Y - 120 && position.Y > sign.position.Y - 130)
                    {
                        DmgCount++;

                        position.Y = sign.position.Y - 130;                      
                        spinForceAdjust = (spinForceAdjust / 2) + ((velocity.X / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.X = velocity.X - (spinForce / (friction * ballDragFactor));

                        if (velocity.Y > 5)
                        {
                            velocity.Y = velocity.Y - (velocity.Y * 1.8f);
                        }
                        else
                        {
                            velocity.Y = velocity.Y / 2;
                        }

                        velocity = velocity - (velocity / 20);
                        velocity.Y = velocity.Y - (velocity.Y / ballDragFactor);
                    }

                    // Underside of the crossbar, pinned 10 pixels lower and reversed at 90% like
                    // the side walls.
                    if (position.X > sign.position.X - 120 && position.X < sign.position.X + 65 && position.Y < sign.position.Y - 110 && position.Y > sign.position.Y - 120)
                    {
                        DmgCount++;

                        position.Y = sign.position.Y - 110;                        
                        spinForceAdjust = (spinForceAdjust / 2) - ((velocity.X / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.X = velocity.X - (spinForce / (friction * ballDragFactor));
                        velocity.Y = velocity.Y - (velocity.Y * 1.9f);
                        velocity = velocity - (velocity / 20);
                    }
                }
                else
                {
                    // The other team's goal uses the same faces with the X offsets mirrored.
                    if (position.X > sign.position.X - 70 && position.X < sign.position.X - 60 && position.Y < sign.position.Y - 112 && position.Y > sign.position.Y -128)
                    {
                        DmgCount+=2;

                        position.X = sign.position.X - 70;                        
                        spinForceAdjust = (spinForceAdjust / 2) - ((velocity.Y / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.Y = velocity.Y - (spinForce / (friction * ballDragFactor));
                        velocity.X = velocity.X - (velocity.X * 1.9f);
                        velocity = velocity - (velocity / 20);
                    }

                    if (position.X > sign.position.X + 60 && position.X < sign.position.X + 75 && position.Y < sign.position.Y + 120 && position.Y > sign.position.Y - 120)
                    {
                        DmgCount+=2;

                        position.X = sign.position.X + 75;
                        spinForceAdjust = (spinForceAdjust / 2) - ((velocity.Y / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.Y = velocity.Y - (spinForce / (friction * ballDragFactor));
                        velocity.X = velocity.X - (velocity.X * 1.9f);
                        velocity = velocity - (velocity / 20);

                    }

                    if (position.X > sign.position.X + 45 && position.X < sign.position.X + 60 && position.Y < sign.position.Y + 120 && position.Y > sign.position.Y - 120)
                    {
                        DmgCount+=2;

                        position.X = sign.position.X + 45;                       
                        spinForceAdjust = (spinForceAdjust / 2) + ((velocity.Y / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.Y = velocity.Y - (spinForce / (friction * ballDragFactor));
                        velocity.X = velocity.X - (velocity.X * 1.9f);
                        velocity = velocity - (velocity / 20);
                    }

                    if (position.X > sign.position.X - 65 && position.X < sign.position.X + 120 && position.Y < sign.position.Y - 120 && position.Y > sign.position.Y - 130)
                    {
                        DmgCount++;

                        position.Y = sign.position.Y - 130;                        
                        spinForceAdjust = (spinForceAdjust / 2) + ((velocity.X / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.X = velocity.X - (spinForce / (friction * ballDragFactor));

                        if (velocity.Y > 5)
                        {
                            velocity.Y = velocity.Y - (velocity.Y * 1.8f);
                        }
                        else
                        {
                            velocity.Y = velocity.Y / 2;
                        }

                        velocity = velocity - (velocity / 20);
                        velocity.Y = velocity.Y - (velocity.Y / ballDragFactor);
                    }

                    if (position.X > sign.position.X - 65 && position.X < sign.position.X + 120 && position.Y < sign.position.Y - 110 && position.Y > sign.position.Y - 120)
                    {
                        DmgCount++;

                        position.Y = sign.position.Y - 110;
                        spinForceAdjust = (spinForceAdjust / 2) - ((velocity.X / ballDragFactor) * friction);
                        spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                        velocity.X = velocity.X - (spinForce / (friction * ballDragFactor));
                        velocity.Y = velocity.Y - (velocity.Y * 1.9f);
                        velocity = velocity - (velocity / 20);
                    }
                }

                // A goal is the ball inside the 120 by 220 box centred on the sign while
                // payingAttention is set. A ball in team 1's goal scores for team 2 and vice
                // versa. Scoring blocks further goals and starts the 60-frame countdown.
                if (payingAttention == true && position.X < sign.position.X + 60 && position.X > sign.position.X - 60 && position.Y < sign.position.Y + 110 && position.Y > sign.position.Y - 110)
                {
                    if (sign.team1sGoal == true)
                    {
                        level.team2Score += 1;
                    }
                    else
                    {
                        level.team1Score += 1;
                    }

                    payingAttention = false;
                    attentionTimer = 60;
                }
                
            }

            // Steps the countdown every frame, goal or not; a goal scored this frame is already
            // down to 59 after this call.
            OnEndGoal();

            // Pitch walls keep X in 128..1152 and Y in 142..634, with the same bounce rules as the
            // goal frames; the floor at 634 uses the 80% rule.
            if (position.X <= 128)
            {
                DmgCount+=2;

                position.X = 128;
                spinForceAdjust = (spinForceAdjust /2 ) + ((velocity.Y / ballDragFactor) * friction);
                spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                velocity.Y = velocity.Y - (spinForce / ( friction * ballDragFactor)); 
                velocity.X = velocity.X - (velocity.X * 1.9f);
                velocity = velocity - (velocity / 20);
            }

            if (position.X >= 1152)
            {
                DmgCount+=2;

                position.X = 1152;
                spinForceAdjust = (spinForceAdjust / 2) - ((velocity.Y / ballDragFactor) * friction);
                spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                velocity.Y = velocity.Y - (spinForce / (friction * ballDragFactor));
                velocity.X = velocity.X - (velocity.X * 1.9f);
                velocity = velocity - (velocity / 20);
            }

            if (position.Y <= 142)
            {
                DmgCount++;

                position.Y = 142;
                spinForceAdjust = (spinForceAdjust / 2) - ((velocity.X / ballDragFactor) * friction);
                spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                velocity.X = velocity.X - (spinForce / ( friction * 7)); 
                velocity.Y = velocity.Y - (velocity.Y * 1.9f);
                velocity = velocity - (velocity / 20);
            }

            if (position.Y >= 634)
            {
                DmgCount++;

                position.Y = 634;
                spinForceAdjust = (spinForceAdjust / 2) + ((velocity.X / ballDragFactor) * friction);
                spinForceAdjust = spinForceAdjust / (100f * minimumFriction);
                velocity.X = velocity.X - (spinForce / ( friction * 7)); 

                if ( velocity.Y > 5)
                {
                    velocity.Y = velocity.Y - (velocity.Y * 1.8f);
                }
                else {
                    velocity.Y = velocity.Y / 2;
                }

                velocity = velocity - (velocity / 20);
                velocity.Y = velocity.Y - (velocity.Y / ballDragFactor);
            }

            if (position.X < 0)
            {
                DmgCount++;

                position.X = 33;
            }

            if (position.X > 1280)
            {
                DmgCount++;

                position.X = 1246;
            }

            if (position.Y < 0)
            {
                DmgCount++;

                position.Y = 25;
            }

            if (position.Y > 720)
            {
                DmgCount++;

                position.Y = 695;
            }

            // Spin fades 1% per frame, e.g. 0.6 becomes 0.594.
            spinForceAdjust = spinForceAdjust - ((spinForceAdjust)/100);

            // axis outside ±255 is reset to 0 rather than clamped.
            if (axis > -255 && axis < 255)
            {
                axis = axis + (spinForceAdjust / ballDragFactor);
            }
            else
            {
                axis = 0f;
            }

            // Speed clamp of ±800 on each axis, which is 8 pixels per frame.
            if (velocity.X > 800)
            {
                velocity.X = 800;
            }
            if (velocity.X < -800)
            {
                velocity.X = -800;
            }

            if (velocity.Y > 800)
            {
                velocity.Y = 800;
            }
            if (velocity.Y < -800)
            {
                velocity.Y = -800;
            }

            // Net tally: 2 comes off whenever the count is positive, before the respawn test.
            if (DmgCount>=1)
            {
                DmgCount-=2;
            }

            // A ball caught in repeated collisions is sent back to the start.
            if (DmgCount >= 10)
            {
                OnRestoreBall();
            }            

            // Movement comes last, after every bounce and clamp; velocity.X 800 moves the ball 8
            // pixels.
            position = position + (velocity/100);

            if (position.Y >= 676)
            {
                position.Y = 676;
            }
            
        }
        #endregion Update

        /// <summary>
        /// Called each frame. Besides drawing the clock and ball, it adjusts the music pitch and
        /// ends a timed match at zero.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // GameTimeLeft is in seconds; TimeSpan splits it into minutes and seconds for display.
            TimeSpan time = TimeSpan.FromSeconds(GameTimeLeft);
            string formattedTimer ="";

            if (level.controls.isTimed)
            {
                // Below 30 seconds the pitch climbs 0.005 per draw until it reaches 0.5. Below 2
                // minutes it climbs 0.001 per draw up to 0.125. At 2 minutes or more it drops
                // straight to 0. SetVariable runs only when the value changes.
                if ( time.Minutes < 1 && time.Seconds < 30)
                {
                    if (pitchIncrement < 0.5f)
                    {
                        pitchIncrement += 0.005f;
                        level.music.SetVariable("Pitch", pitchIncrement);
                    }
                }
                else
                {
                    if (time.Minutes < 2)
                    {
                        if (pitchIncrement < 0.125f)
                        {
                            pitchIncrement += 0.001f;
                            level.music.SetVariable("Pitch", pitchIncrement);
                        }
                    }
                    else
                    {
                        if (pitchIncrement > 0f)
                        {
                            pitchIncrement = 0f;
                            level.music.SetVariable("Pitch", pitchIncrement);
                        }
                    }
                }

                // Seconds under 10 get a leading zero, so 125 seconds shows as 2 : 05.
                if (time.Seconds < 10)
                {
                    formattedTimer = time.Minutes + " : 0" + time.Seconds;
                }
                else
                {
                    formattedTimer = time.Minutes + " : " + time.Seconds;
                }

                // Reaching zero marks the level finished and stops play.
                if (GameTimeLeft == 0)
                {
                    level.gameFinished = true;
                    level.gameOn = false;
                }
              

                // Black text, then light gray one pixel right and up, gives a shadow.
                spriteBatch.DrawString(level.Arial, formattedTimer, new Vector2(580, 150), Color.Black);
                spriteBatch.DrawString(level.Arial, formattedTimer, new Vector2(581, 149), Color.LightGray);
            }
            else
            {
                // Untimed play zeroes the pitch field and draws no clock.
                pitchIncrement = 0f;
                formattedTimer = "¬";
            }

            // axis is passed as the sprite rotation.
            ballSprite.Draw(gameTime, spriteBatch, position, SpriteEffects.None, Color.White, axis, "enemy");
        }

        #region Collision Detection and Response

        /// <summary>
        /// Runs the post-goal sequence from attentionTimer. Values 60 to 26 keep the normal sprite.
        /// The call that finds 25 sets level.doballburst and also falls into the burst branch,
        /// dropping the timer by two to 23. Values 23 to 2 show the burst, 1 settles the result and
        /// 0 re-enables scoring. With no goal pending the timer sits at 0 and only the last branch
        /// runs.
        /// </summary>
        public void OnEndGoal()
        {
            if (attentionTimer > 1 && attentionTimer == 25)
            {
                ballSprite.PlayAnimation(ballAnimation);  
                attentionTimer-=1;
                level.doballburst = true;
            }

                if (attentionTimer > 1 && attentionTimer < 25)
                {
                    ballSprite.PlayAnimation(ballBurstAnimation);
                    attentionTimer -= 1;
                }
                else
                if (attentionTimer > 1)
                {
                    ballSprite.PlayAnimation(ballAnimation);
                    attentionTimer -= 1;
                }
                else
                {
                   

                    if ( attentionTimer == 1 )
                    {
                        // The match ends when either score is at least goalsToWin. Otherwise, or
                        // when there is no limit, the ball respawns.
                        if (goalsToWin != 0)
                        {
                            if (level.team1Score >= goalsToWin || level.team2Score >= goalsToWin)
                            {
                                level.switchtofinish = true;
                                level.gameFinished = true;
                                level.gameOn = false;
                                level.inGameMenuPos = 1;
                            }
                            else
                            {
                                OnRestoreBall();
                            }
                        }
                        else
                        {
                            OnRestoreBall();
                        }


                        // Moves to 0 so the next call restores payingAttention.
                        attentionTimer -= 1;
                    }
                    else
                    {
                        // Idle state, also reached every frame when no goal is pending.
                        attentionTimer = 0;
                        payingAttention = true;
                    }
                }
        }

        public void OnTimeUp()
        {            
        }

        /// <summary>
        /// Respawn with the normal sprite at the start position and velocity.Y of -1000. With no
        /// other contact, the next Update adds 32 gravity and 5 friction, clamps the result to -800
        /// and moves the ball up 8 pixels.
        /// </summary>
        public void OnRestoreBall()
        {
            ballSprite.PlayAnimation(ballAnimation);

            velocity = new Vector2(0f, -1000f);
            position = startPosition;
        }
        #endregion
    }
}

/*
 * Runs one player in a four-slot ball game. Building a player claims the first free slot on the
 * shared Level and loads that slot's head and body sprites and its attribute multipliers. Each
 * tick, Update lets a gamepad (PlayerControl) or a computer routine set acceleration, momentum,
 * Kick and Dribble. It then adds gravity and flat friction to velocity, pushes overlapping players
 * apart, and resolves hits against goal frames and the field edges. Draw renders the body, the
 * head and an optional controller marker. State is shared through the Level: slot flags, player
 * and ball lists, goal signs, scores and the controls settings.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
namespace ObmeLia
{
    /// <summary>
    /// Each instance owns one slot's sprites, attributes and physics. The Level's BallPlayer list
    /// holds the instances that push each other apart in Update and that the computer routines scan
    /// for overlaps.
    /// </summary>
    class ThePlayer
    {
        //Physical Properties
        public bool IsAlive = true;
        /// <summary>
        /// Gravity is added to Y velocity every tick as gravity * weight, which is 3.2 *
        /// 20 = 64 velocity units per tick.
        /// </summary>
        private const float gravity = 3.2f;
        /// <summary>
        /// Divisor used in every bounce: velocity - velocity / 10 keeps 90% of the speed. The same
        /// constant is also passed as the second argument when both head Animation objects are
        /// built in LoadContent, so changing it changes those as well.
        /// </summary>
        private const float dragFactor = 10;
        /// <summary>
        /// Stays 0 until LoadContent claims the first free Level slot, then holds 1 to 4. Slots 1
        /// and 2 take team 1's colour and settings, slots 3 and 4 take team 2's. Nearly every
        /// branch in Update, Draw and the computer routines keys off this value.
        /// </summary>
        public int PlayerSlotOccupied = 0;
        /// <summary>
        /// Shared game state. Slot flags, the content manager, the controls settings, the player
        /// and ball lists, goal signs, scores and the marker switch are all read or written through
        /// it.
        /// </summary>
        Level level;
        public Vector2 TileCenter = new Vector2(0, 0);
        /// <summary>
        /// Cleared at the start of Update's physics and set again only by the floor clamp or a goal
        /// top. The control methods run before that clear, so they see the value left by the
        /// previous tick.
        /// </summary>
        public bool isOnGround;
        private float friction = 5.0f;
        /// <summary>
        /// Flat amount taken off each velocity component per tick, toward zero, regardless of
        /// speed. With no other input, a horizontal speed of 100 falls to 90.
        /// </summary>
        private float minimumFriction = 10f;
        /// <summary>
        /// Default spawn used by the first PlayerSet call in the constructor. LoadContent then
        /// replaces it with the slot's own spawn: X 320, 480, 800 or 960, all at Y 360. Every later
        /// PlayerSet returns there.
        /// </summary>
        private Vector2 startPosition = new Vector2(320, 360);
        /// <summary>
        /// Bottom edge of the bounding box (rounded Y plus 12), recorded in Update after goal
        /// contacts but before the wall and floor clamps.
        /// </summary>
        public float previousBottom;
        /// <summary>
        /// Fixed 12 by 12 box whose top-left corner is the rounded position. For position 100.6,
        /// 200.4 the box sits at 101, 200 and runs to 113, 212. It does not follow the sprite's
        /// size.
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get
            {
                int left = (int)Math.Round(position.X);
                int top = (int)Math.Round(position.Y);

                return new Rectangle(left, top, 12, 12);
            }
        }
        private float frictionAdjust;
        //Primary Properties
        public Vector2 position;
        /// <summary>
        /// Stored in hundredths of a pixel per tick, because Update adds velocity / 100 to
        /// position. A velocity.X of 550 therefore moves the player 5.5 px per tick.
        /// </summary>
        public Vector2 velocity;
        /// <summary>
        /// Written by the control methods and added in full to velocity on every Update. A value
        /// keeps acting each tick until a control method or a collision changes it.
        /// </summary>
        private Vector2 acceleration = new Vector2(0, 0);
        /// <summary>
        /// Passed as the rotation to both sprite draws. Nothing in this class assigns it, so it
        /// stays 0.
        /// </summary>
        private float axis;
        /// <summary>
        /// Set to 0 at the start of each control pass's horizontal step. It is given a value only
        /// when the pressed direction opposes the current acceleration.X. Update subtracts it from
        /// velocity.X.
        /// </summary>
        private float momentum = 0;
        /// <summary>
        /// Used only as the gravity multiplier in Update, so doubling it doubles the downward pull
        /// added each tick.
        /// </summary>
        private float weight = 20f;
        /// <summary>
        /// Intent flags for the computer routines. Each pass clears all five for every ball, sets
        /// them from ball, goal and player positions, then turns them into Kick, Dribble,
        /// acceleration and velocity. PlayerControl does not read them.
        /// </summary>
        public bool CommandToKick = true;
        public bool CommandToDribble = true;
        public bool CommandToJump = true;
        public bool CommandToRight = true;
        public bool CommandToLeft = true;
        //Animation Properties
        Animation BodyAnimation;
        AnimationPlayer BodySprite;
        Animation HeadAnimationA;
        Animation HeadAnimationB;
        AnimationPlayer HeadSprite;
        //Control Handlers
        public bool Dribble = false;
        /// <summary>
        /// Kick strength, rewritten on every control pass. For a gamepad it is the right trigger
        /// times 1.25 (0 to 1.25); for a computer routine it is exactly 0 or 1.
        /// </summary>
        public float Kick = 0f;
        //Attributes
        public float Power = 1.0f;
        public float BallControl = 1.0f;
        /// <summary>
        /// Scales the direct velocity change when running on the ground (25 per tick from a
        /// gamepad, 50 from a computer routine). It also scales the counter-momentum applied when
        /// reversing.
        /// </summary>
        private float Agility = 1.0f;
        /// <summary>
        /// Scales ground acceleration and the ground speed cap of 550 times Speed. The air cap
        /// averages it with Jump.
        /// </summary>
        private float Speed = 1.0f;
        /// <summary>
        /// Scales take-off strength (1500 plus 100 per unit), the extra lift while the jump is
        /// held, and air steering.
        /// </summary>
        public float Jump = 1.0f;
        /// <summary>
        /// Chooses the MaleBody or FemBody texture for the slot. LoadContent sets it together with
        /// the head path; it stays false when the slot's head number is outside 1 to 12.
        /// </summary>
        public bool Slot1GenderMale = false;
        public bool Slot2GenderMale = false;
        public bool Slot3GenderMale = false;
        public bool Slot4GenderMale = false;
        /// <summary>
        /// When set, the next Update calls PlayerSet before control and physics. PlayerSet clears
        /// the flag again.
        /// </summary>
        public bool cmdReset = false;

        //Converted Properties
        public string PlayerSlot1Occupier = "C2Control";
        public string PlayerSlot2Occupier = "C2Control";
        public string PlayerSlot3Occupier = "C2Control";
        public string PlayerSlot4Occupier = "C2Control";
        /// <summary>
        /// Content path prefix: LoadContent appends A or B to load the two head textures. These
        /// initial values survive only when the controls' head number for the slot is not 1 to 12.
        /// </summary>
        public string Slot1Head = "Sprites/SkullHead";
        public string Slot2Head = "Sprites/ShopHead";
        public string Slot3Head = "Sprites/GrendelHead";
        public string Slot4Head = "Sprites/VampHead";

        /// <summary>
        /// PlayerSet runs first, while startPosition still holds its default, and zeroes all
        /// motion. LoadContent then claims a slot and moves the player to that slot's spawn. Each
        /// construction takes one Level slot, so the order in which players are built decides which
        /// becomes slot 1 to 4.
        /// </summary>
        public ThePlayer(Level level, Vector2 position)
        {
            this.level = level;
            PlayerSet();
            LoadContent();
        }
        
        //For loading out contents
        public void LoadContent()
        {
            //Heads Setter
            if (level.controls.Slot1Head == 1)
            {
                Slot1Head = "Sprites\\GrendelHead";
                Slot1GenderMale = true;
            }
            else if (level.controls.Slot1Head == 2)
            {
                Slot1Head = "Sprites\\JackHead";
                Slot1GenderMale = false;
            }
            else if (level.controls.Slot1Head == 3)
            {
                Slot1Head = "Sprites\\SkullHead";
                Slot1GenderMale = true;
            }
            else if (level.controls.Slot1Head == 4)
            {
                Slot1Head = "Sprites\\VampHead";
                Slot1GenderMale = false;
            }
            else if (level.controls.Slot1Head == 5)
            {
                Slot1Head = "Sprites\\ShopHead";
                Slot1GenderMale = true;
            }
            else if (level.controls.Slot1Head == 6)
            {
                Slot1Head = "Sprites\\NinjaHead";
                Slot1GenderMale = false;
            }
            else if (level.controls.Slot1Head == 7)
            {
                Slot1Head = "Sprites\\DeadHead";
                Slot1GenderMale = true;
            }
            else if (level.controls.Slot1Head == 8)
            {
                Slot1Head = "Sprites\\WoolfHead";
                Slot1GenderMale = false;
            }
            else if (level.controls.Slot1Head == 9)
            {
                Slot1Head = "Sprites\\GoblinHead";
                Slot1GenderMale = true;
            }
            else if (level.controls.Slot1Head == 10)
            {
                Slot1Head = "Sprites\\OgreHead";
                Slot1GenderMale = true;
            }
            else if (level.controls.Slot1Head == 11)
            {
                Slot1Head = "Sprites\\LaarHead";
                Slot1GenderMale = true;
            }
            else if (level.controls.Slot1Head == 12)
            {
                Slot1Head = "Sprites\\NarratorHead";
                Slot1GenderMale = false;
            }
            // Same table applied to slot 2's head number and gender flag.
            if (level.controls.Slot2Head == 1)
            {
                Slot2Head = "Sprites\\GrendelHead";
                Slot2GenderMale = true;
            }
            else if (level.controls.Slot2Head == 2)
            {
                Slot2Head = "Sprites\\JackHead";
                Slot2GenderMale = false;
            }
            else if (level.controls.Slot2Head == 3)
            {
                Slot2Head = "Sprites\\SkullHead";
                Slot2GenderMale = true;
            }
            else if (level.controls.Slot2Head == 4)
            {
                Slot2Head = "Sprites\\VampHead";
                Slot2GenderMale = false;
            }
            else if (level.controls.Slot2Head == 5)
            {
                Slot2Head = "Sprites\\ShopHead";
                Slot2GenderMale = true;
            }
            else if (level.controls.Slot2Head == 6)
            {
                Slot2Head = "Sprites\\NinjaHead";
                Slot2GenderMale = false;
            }
            else if (level.controls.Slot2Head == 7)
            {
                Slot2Head = "Sprites\\DeadHead";
                Slot2GenderMale = true;
            }
            else if (level.controls.Slot2Head == 8)
            {
                Slot2Head = "Sprites\\WoolfHead";
                Slot2GenderMale = false;
            }
            else if (level.controls.Slot2Head == 9)
            {
                Slot2Head = "Sprites\\GoblinHead";
                Slot2GenderMale = true;
            }
            else if (level.controls.Slot2Head == 10)
            {
                Slot2Head = "Sprites\\OgreHead";
                Slot2GenderMale = true;
            }
            else if (level.controls.Slot2Head == 11)
            {
                Slot2Head = "Sprites\\LaarHead";
                Slot2GenderMale = true;
            }
            else if (level.controls.Slot2Head == 12)
            {
                Slot2Head = "Sprites\\NarratorHead";
                Slot2GenderMale = false;
            }
            // Same table applied to slot 3's head number and gender flag.
            if (level.controls.Slot3Head == 1)
            {
                Slot3Head = "Sprites\\GrendelHead";
                Slot3GenderMale = true;
            }
            else if (level.controls.Slot3Head == 2)
            {
                Slot3Head = "Sprites\\JackHead";
                Slot3GenderMale = false;
            }
            else if (level.controls.Slot3Head == 3)
            {
                Slot3Head = "Sprites\\SkullHead";
                Slot3GenderMale = true;
            }
            else if (level.controls.Slot3Head == 4)
            {
                Slot3Head = "Sprites\\VampHead";
                Slot3GenderMale = false;
            }
            else if (level.controls.Slot3Head == 5)
            {
                Slot3Head = "Sprites\\ShopHead";
                Slot3GenderMale = true;
            }
            else if (level.controls.Slot3Head == 6)
            {
                Slot3Head = "Sprites\\NinjaHead";
                Slot3GenderMale = false;
            }
            else if (level.controls.Slot3Head == 7)
            {
                Slot3Head = "Sprites\\DeadHead";
                Slot3GenderMale = true;
            }
            else if (level.controls.Slot3Head == 8)
            {
                Slot3Head = "Sprites\\WoolfHead";
                Slot3GenderMale = false;
            }
            else if (level.controls.Slot3Head == 9)
            {
                Slot3Head = "Sprites\\GoblinHead";
                Slot3GenderMale = true;
            }
            else if (level.controls.Slot3Head == 10)
            {
                Slot3Head = "Sprites\\OgreHead";
                Slot3GenderMale = true;
            }
            else if (level.controls.Slot3Head == 11)
            {
                Slot3Head = "Sprites\\LaarHead";
                Slot3GenderMale = true;
            }
            else if (level.controls.Slot3Head == 12)
            {
                Slot3Head = "Sprites\\NarratorHead";
                Slot3GenderMale = false;
            }
            // Same table applied to slot 4's head number and gender flag.
            if (level.controls.Slot4Head == 1)
            {
                Slot4Head = "Sprites\\GrendelHead";
                Slot4GenderMale = true;
            }
            else if (level.controls.Slot4Head == 2)
            {
                Slot4Head = "Sprites\\JackHead";
                Slot4GenderMale = false;
            }
            else if (level.controls.Slot4Head == 3)
            {
                Slot4Head = "Sprites\\SkullHead";
                Slot4GenderMale = true;
            }
            else if (level.controls.Slot4Head == 4)
            {
                Slot4Head = "Sprites\\VampHead";
                Slot4GenderMale = false;
            }
            else if (level.controls.Slot4Head == 5)
            {
                Slot4Head = "Sprites\\ShopHead";
                Slot4GenderMale = true;
            }
            else if (level.controls.Slot4Head == 6)
            {
                Slot4Head = "Sprites\\NinjaHead";
                Slot4GenderMale = false;
            }
            else if (level.controls.Slot4Head == 7)
            {
                Slot4Head = "Sprites\\DeadHead";
                Slot4GenderMale = true;
            }
            else if (level.controls.Slot4Head == 8)
            {
                Slot4Head = "Sprites\\WoolfHead";
                Slot4GenderMale = false;
            }
            else if (level.controls.Slot4Head == 9)
            {
                Slot4Head = "Sprites\\GoblinHead";
                Slot4GenderMale = true;
            }
            else if (level.controls.Slot4Head == 10)
            {
                Slot4Head = "Sprites\\OgreHead";
                Slot4GenderMale = true;
            }
            else if (level.controls.Slot4Head == 11)
            {
                Slot4Head = "Sprites\\LaarHead";
                Slot4GenderMale = true;
            }
            else if (level.controls.Slot4Head == 12)
            {
                Slot4Head = "Sprites\\NarratorHead";
                Slot4GenderMale = false;
            }

            //Checks Players Occupation
            if (!level.PlayerSlot1)
            {
                // Claims the first slot flag on the Level that is still false and marks it taken.
                // Because the flags live on the shared Level, the fourth player built gets slot 4.
                // A fifth would find every flag set, keep slot 0 and skip all the loading branches
                // below, leaving its animations unassigned.
                level.PlayerSlot1 = true;
                PlayerSlotOccupied = 1;
            }
            else if (!level.PlayerSlot2)
            {
                level.PlayerSlot2 = true;
                PlayerSlotOccupied = 2;
            }
            else if (!level.PlayerSlot3)
            {
                level.PlayerSlot3 = true;
                PlayerSlotOccupied = 3;
            }
            else if (!level.PlayerSlot4)
            {
                level.PlayerSlot4 = true;
                PlayerSlotOccupied = 4;
            }

            // Only the branch for the claimed slot runs. Slots 1 and 2 append team1Colour to the
            // body texture name, slots 3 and 4 append team2Colour. Both gender branches of a slot
            // set the same spawn.
            if (PlayerSlotOccupied == 1)
            {
                // The A and B textures are the two head facings: the movement code plays A when
                // going left and B when going right.
                HeadAnimationA = new Animation(level.Content.Load<Texture2D>(Slot1Head + "A"), dragFactor, true, 64);
                HeadAnimationB = new Animation(level.Content.Load<Texture2D>(Slot1Head + "B"), dragFactor, true, 64);
                if (Slot1GenderMale)
                {
                    // The body uses 0.25 as its second Animation argument while the heads use
                    // dragFactor, so body and head animations are built with different values.
                    BodyAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/MaleBody" + level.team1Colour), 0.25f, true, 64);
                    startPosition = new Vector2(320, 360);
                }
                else
                {
                    BodyAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/FemBody" + level.team1Colour), 0.25f, true, 64);
                    startPosition = new Vector2(320, 360);
                }
                //Attribute Loader
                Power = 1.0f + 0.1f * level.controls.Slot1Pwr;
                BallControl = 1.0f + 0.1f * level.controls.Slot1Ctr;
                Agility = 1.0f + 0.1f * level.controls.Slot1Agl;
                Speed = 1.0f + 0.1f * level.controls.Slot1Spd;
                Jump = 1.0f + 0.1f * level.controls.Slot1Jmp;
            }
            else if (PlayerSlotOccupied == 2)
            {
                // Slot 2 uses team 1's colour and spawns at X 480.
                HeadAnimationA = new Animation(level.Content.Load<Texture2D>(Slot2Head + "A"), dragFactor, true, 64);
                HeadAnimationB = new Animation(level.Content.Load<Texture2D>(Slot2Head + "B"), dragFactor, true, 64);
                if (Slot2GenderMale)
                {
                    BodyAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/MaleBody" + level.team1Colour), 0.25f, true, 64);
                    startPosition = new Vector2(480, 360);
                }
                else
                {
                    BodyAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/FemBody" + level.team1Colour), 0.25f, true, 64);
                    startPosition = new Vector2(480, 360);
                }
                //Attribute Loader
                Power = 1.0f + 0.1f * level.controls.Slot2Pwr;
                BallControl = 1.0f + 0.1f * level.controls.Slot2Ctr;
                Agility = 1.0f + 0.1f * level.controls.Slot2Agl;
                Speed = 1.0f + 0.1f * level.controls.Slot2Spd;
                Jump = 1.0f + 0.1f * level.controls.Slot2Jmp;
            }
            else if (PlayerSlotOccupied == 3)
            {
                // Slot 3 switches to team2Colour and spawns at X 800.
                HeadAnimationA = new Animation(level.Content.Load<Texture2D>(Slot3Head + "A"), dragFactor, true, 64);
                HeadAnimationB = new Animation(level.Content.Load<Texture2D>(Slot3Head + "B"), dragFactor, true, 64);
                if (Slot3GenderMale)
                {
                    BodyAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/MaleBody" + level.team2Colour), 0.25f, true, 64);
                    startPosition = new Vector2(800, 360);
                }
                else
                {
                    BodyAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/FemBody" + level.team2Colour), 0.25f, true, 64);
                    startPosition = new Vector2(800, 360);
                }
                //Attribute Loader
                Power = 1.0f + 0.1f * level.controls.Slot3Pwr;
                BallControl = 1.0f + 0.1f * level.controls.Slot3Ctr;
                Agility = 1.0f + 0.1f * level.controls.Slot3Agl;
                Speed = 1.0f + 0.1f * level.controls.Slot3Spd;
                Jump = 1.0f + 0.1f * level.controls.Slot3Jmp;
            }
            else if (PlayerSlotOccupied == 4)
            {
                // Slot 4 uses team 2's colour and spawns at X 960.
                HeadAnimationA = new Animation(level.Content.Load<Texture2D>(Slot4Head + "A"), dragFactor, true, 64);
                HeadAnimationB = new Animation(level.Content.Load<Texture2D>(Slot4Head + "B"), dragFactor, true, 64);
                if (Slot4GenderMale)
                {
                    BodyAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/MaleBody" + level.team2Colour), 0.25f, true, 64);
                    startPosition = new Vector2(960, 360);
                }
                else
                {
                    BodyAnimation = new Animation(level.Content.Load<Texture2D>("Sprites/FemBody" + level.team2Colour), 0.25f, true, 64);
                    startPosition = new Vector2(960, 360);
                }
                //Attribute Loader
                Power = 1.0f + 0.1f * level.controls.Slot4Pwr;
                BallControl = 1.0f + 0.1f * level.controls.Slot4Ctr;
                Agility = 1.0f + 0.1f * level.controls.Slot4Agl;
                Speed = 1.0f + 0.1f * level.controls.Slot4Spd;
                Jump = 1.0f + 0.1f * level.controls.Slot4Jmp;
            }
            // Position is set only here, after the slot's startPosition is known, because the
            // earlier PlayerSet ran with the default spawn.
            position = startPosition;
            // Both players start looping on the body animation and head A. The movement code
            // switches the head between A and B afterward.
            BodySprite.PlayAnimation(BodyAnimation, 0.50f, true);
            HeadSprite.PlayAnimation(HeadAnimationA, 0.50f, true);
            //Converters for Saved Game
            PlayerSlot1Occupier = level.controls.PlayerSlot1Occupier;
            PlayerSlot2Occupier = level.controls.PlayerSlot2Occupier;
            PlayerSlot3Occupier = level.controls.PlayerSlot3Occupier;
            PlayerSlot4Occupier = level.controls.PlayerSlot4Occupier;
        }

        //Update for every tick Updates
        public void Update(GameTime gameTime)
        {
            // Reset comes before control and physics, so the player restarts from its spawn at
            // rest within the same tick.
            if (cmdReset)
            {
                PlayerSet();
            }

            //Control Selection
            if (PlayerSlotOccupied == 1)
            {
                if (level.controls.Team1KeeperOption == 1)
                {
                    // The PlayerIndex chooses which gamepad's state PlayerControl reads.
                    PlayerControl(PlayerIndex.One);
                }
                if (level.controls.Team1KeeperOption == 2)
                {
                    PlayerControl(PlayerIndex.Two);
                }
                if (level.controls.Team1KeeperOption == 3)
                {
                    PlayerControl(PlayerIndex.Three);
                }
                if (level.controls.Team1KeeperOption == 4)
                {
                    PlayerControl(PlayerIndex.Four);
                }
                if (level.controls.Team1KeeperOption == 5)
                {
                    ComputerGoalieType1();
                }
                if (level.controls.Team1KeeperOption == 6)
                {
                    ComputerGoalieType2();
                }
                if (level.controls.Team1KeeperOption == 7)
                {
                    ComputerGoalieType3();
                }
            }
            else if (PlayerSlotOccupied == 2)
            {
                // Slot 2 reads the team 1 striker setting, and options 5 to 7 call the striker
                // routines.
                if (level.controls.Team1StrikerOption == 1)
                {
                    PlayerControl(PlayerIndex.One);
                }
                if (level.controls.Team1StrikerOption == 2)
                {
                    PlayerControl(PlayerIndex.Two);
                }
                if (level.controls.Team1StrikerOption == 3)
                {
                    PlayerControl(PlayerIndex.Three);
                }
                if (level.controls.Team1StrikerOption == 4)
                {
                    PlayerControl(PlayerIndex.Four);
                }
                if (level.controls.Team1StrikerOption == 5)
                {
                    ComputerStrikerType1();
                }
                if (level.controls.Team1StrikerOption == 6)
                {
                    ComputerStrikerType2();
                }
                if (level.controls.Team1StrikerOption == 7)
                {
                    ComputerStrikerType3();
                }
            }
            else if (PlayerSlotOccupied == 3)
            {
                // Slot 3 reads the team 2 keeper setting, but options 5 to 7 here call the striker
                // routines.
                if (level.controls.Team2KeeperOption == 1)
                {
                    PlayerControl(PlayerIndex.One);
                }
                if (level.controls.Team2KeeperOption == 2)
                {
                    PlayerControl(PlayerIndex.Two);
                }
                if (level.controls.Team2KeeperOption == 3)
                {
                    PlayerControl(PlayerIndex.Three);
                }
                if (level.controls.Team2KeeperOption == 4)
                {
                    PlayerControl(PlayerIndex.Four);
                }
                if (level.controls.Team2KeeperOption == 5)
                {
                    ComputerStrikerType1();
                }
                if (level.controls.Team2KeeperOption == 6)
                {
                    ComputerStrikerType2();
                }
                if (level.controls.Team2KeeperOption == 7)
                {
                    ComputerStrikerType3();
                }
            }
            else if (PlayerSlotOccupied == 4)
            {
                // Slot 4 reads the team 2 striker setting, and options 5 to 7 here call the goalie
                // routines.
                if (level.controls.Team2StrikerOption == 1)
                {
                    PlayerControl(PlayerIndex.One);
                }
                if (level.controls.Team2StrikerOption == 2)
                {
                    PlayerControl(PlayerIndex.Two);
                }
                if (level.controls.Team2StrikerOption == 3)
                {
                    PlayerControl(PlayerIndex.Three);
                }
                if (level.controls.Team2StrikerOption == 4)
                {
                    PlayerControl(PlayerIndex.Four);
                }
                if (level.controls.Team2StrikerOption == 5)
                {
                    ComputerGoalieType1();
                }
                if (level.controls.Team2StrikerOption == 6)
                {
                    ComputerGoalieType2();
                }
                if (level.controls.Team2StrikerOption == 7)
                {
                    ComputerGoalieType3();
                }
            }

            // Cleared before the contact checks below, so only this tick's floor or goal-top
            // contact marks the player as grounded.
            isOnGround = false;
            // Integration order: add acceleration, subtract momentum, add gravity, then move each
            // component a flat 10 toward zero. Example at rest on the floor: velocity.Y goes 0 +
            // 64 = 64, then 54 after friction, and the player sinks 0.54 px until the floor clamp
            // below.
            velocity += acceleration;
            velocity.X = (velocity.X - momentum);
            velocity.Y = (velocity.Y + (gravity * weight));
            if (velocity.Y > 0)
            {
                velocity.Y = velocity.Y - minimumFriction;
            }
            if (velocity.Y < 0)
            {
                velocity.Y = velocity.Y + minimumFriction;
            }
            // Horizontal speed loses the same flat 10 here. A run at 550 with no further input
            // drops to 540 from this step alone.
            if (velocity.X > 0)
            {
                velocity.X = velocity.X - minimumFriction;
            }
            if (velocity.X < 0)
            {
                velocity.X = velocity.X + minimumFriction;
            }
            // Dividing by 100 converts velocity into pixels moved this tick.
            position += velocity / 100;

            // Each player visits the pairs it leads, so every ordered pair is visited once per tick
            // and each overlapping pair is handled twice, once from each side. Both visits push the
            // two players apart in the same directions, so the total push is doubled.
            foreach (ThePlayer One in level.BallPlayer)
            {
                foreach (ThePlayer Two in level.BallPlayer)
                {
                    // Only pairs led by this player are handled here. The overlap test is under 25
                    // px on both axes, but the push depends only on the horizontal gap Dist. The
                    // tiers are cumulative: at Dist 17.5 the tiers under 24, 23, 22, 21, 20, 19
                    // and 18 all fire, so each player gets 1+1+2+4+8+16+0.4 = 32.4 in opposite
                    // directions.
                    if (One == this && One != Two && One.position.X < (Two.position.X + 25) && One.position.X > (Two.position.X - 25) && One.position.Y < (Two.position.Y + 25) && One.position.Y > (Two.position.Y - 25))
                    {
                        // Positive when this player is to the right. In the else branch it is zero
                        // or negative, and because each bound is symmetric the same tiers fire by
                        // absolute gap.
                        float Dist = One.position.X - Two.position.X;
                        //Run Right
                        if (One.position.X > Two.position.X)
                        {
                            if (Dist < 24 && Dist > -24)
                            {
                                // This player's position has already moved this tick, so its push
                                // shows up in the next Update. The other player's push shows in
                                // its own Update if that runs after this one.
                                One.velocity.X += 1;
                                Two.velocity.X -= 1;
                            }
                            if (Dist < 23 && Dist > -23)
                            {
                                One.velocity.X += 1;
                                Two.velocity.X -= 1;
                            }
                            if (Dist < 22 && Dist > -22)
                            {
                                One.velocity.X += 2;
                                Two.velocity.X -= 2;
                            }
                            if (Dist < 21 && Dist > -21)
                            {
                                One.velocity.X += 4;
                                Two.velocity.X -= 4;
                            }
                            if (Dist < 20 && Dist > -20)
                            {
                                One.velocity.X += 8;
                                Two.velocity.X -= 8;
                            }
                            if (Dist < 19 && Dist > -19)
                            {
                                // Sixteen is the largest single step. The tiers under 18 each add
                                // less than 1.
                                One.velocity.X += 16;
                                Two.velocity.X -= 16;
                            }
                            if (Dist < 18 && Dist > -18)
                            {
                                One.velocity.X += .4f;
                                Two.velocity.X -= .4f;
                            }
                            if (Dist < 17 && Dist > -17)
                            {
                                One.velocity.X += .45f;
                                Two.velocity.X -= .45f;
                            }
                            if (Dist < 16 && Dist > -16)
                            {
                                One.velocity.X += .5f;
                                Two.velocity.X -= .5f;
                            }
                            if (Dist < 15 && Dist > -15)
                            {
                                One.velocity.X += .55f;
                                Two.velocity.X -= .55f;
                            }
                            if (Dist < 14 && Dist > -14)
                            {
                                // Below 14 px the right-hand branch totals 32.4 + 0.45 + 0.5 +
                                // 0.55 + 0.6 = 34.5 per player.
                                One.velocity.X += .6f;
                                Two.velocity.X -= .6f;
                            }
                         
                        }
                        //Run Left
                        else
                        {
                            // Mirror of the branch above, with this player on the left or at the
                            // same X.
                            if (Dist < 24 && Dist > -24)
                            {
                                Two.velocity.X += 1;
                                One.velocity.X -= 1;
                            }
                            if (Dist < 23 && Dist > -23)
                            {
                                Two.velocity.X += 1;
                                One.velocity.X -= 1;
                            }
                            if (Dist < 22 && Dist > -22)
                            {
                                Two.velocity.X += 2;
                                One.velocity.X -= 2;
                            }
                            if (Dist < 21 && Dist > -21)
                            {
                                Two.velocity.X += 4;
                                One.velocity.X -= 4;
                            }
                            if (Dist < 20 && Dist > -20)
                            {
                                Two.velocity.X += 8;
                                One.velocity.X -= 8;
                            }
                            if (Dist < 19 && Dist > -19)
                            {
                                Two.velocity.X += 16;
                                One.velocity.X -= 16;
                            }
                            if (Dist < 18 && Dist > -18)
                            {
                                Two.velocity.X += .4f;
                                One.velocity.X -= .4f;
                            }
                            if (Dist < 17 && Dist > -17)
                            {
                                Two.velocity.X += .45f;
                                One.velocity.X -= .45f;
                            }
                            if (Dist < 16 && Dist > -16)
                            {
                                Two.velocity.X += .5f;
                                One.velocity.X -= .5f;
                            }
                            if (Dist < 15 && Dist > -15)
                            {
                                Two.velocity.X += .55f;
                                One.velocity.X -= .55f;
                            }
                            if (Dist < 14 && Dist > -14)
                            {
                                // The last tier here adds 2.2 rather than 0.6, so below 14 px this
                                // branch totals 36.1 per player.
                                Two.velocity.X += 2.2f;
                                One.velocity.X -= 2.2f;
                            }
                        }
                    }
                }
            }

            //Goal Detect
            foreach (Sign GoalP in level.Signs)
            {
                // Each Sign is a goal frame. Contact zones are boxes offset from its position;
                // team 1's goal uses one layout and the other goal the mirror image. A side zone
                // snaps X to the zone edge and sends velocity.X back at a fraction of its speed.
                // The top zone lands the player on the frame, and the bottom zone bounces it
                // downward.
                if (GoalP.team1sGoal == true)
                {
                    //Go Right
                    if (position.X > GoalP.position.X + 60 && position.X < GoalP.position.X + 70 && position.Y < GoalP.position.Y - 112 && position.Y > GoalP.position.Y - 128)
                    {
                        // Side zone level with the top of the frame, 10 px wide from goal X + 60
                        // to + 70 and 16 px tall. The player is placed on its right edge.
                        position.X = GoalP.position.X + 70;
                        // velocity.X - 1.2 * velocity.X equals -0.2 * velocity.X, and the next
                        // line keeps 90% of the whole vector. A speed of 500 into the post leaves
                        // at -90, and velocity.Y is also cut by a tenth.
                        velocity.X = (velocity.X - (velocity.X * 1.2f));
                        velocity = velocity - (velocity / dragFactor);

                        // Leaves a small acceleration.X of 1 after the hit. The control methods
                        // zero acceleration.X whenever it lies within ±1.5 at their deadzone step,
                        // which normally clears this on the next pass.
                        acceleration.X = 1;
                    }

                    //Go Right b
                    if (position.X > GoalP.position.X - 60 && position.X < GoalP.position.X - 45 && position.Y < GoalP.position.Y + 120 && position.Y > GoalP.position.Y - 120)
                    {
                        // A 15 px band from goal X - 60 to - 45, spanning 120 px above and below
                        // the goal's Y. The player is placed on its right edge.
                        position.X = GoalP.position.X - 45;
                        velocity.X = (velocity.X - (velocity.X * 1.2f));
                        velocity = velocity - (velocity / dragFactor);


                        acceleration.X = 1;
                    }
                    //Go Left
                    if (position.X > GoalP.position.X - 75 && position.X < GoalP.position.X - 60 && position.Y < GoalP.position.Y + 120 && position.Y > GoalP.position.Y - 120)
                    {
                        // The adjoining band from goal X - 75 to - 60 pushes the player out to the
                        // left instead, with acceleration -1.
                        position.X = GoalP.position.X - 75;
                        velocity.X = (velocity.X - (velocity.X * 1.2f));
                        velocity = velocity - (velocity / dragFactor);


                        acceleration.X = -1;
                    }

                    //Go Top
                    if (position.X > GoalP.position.X - 120 && position.X < GoalP.position.X + 65 && position.Y < GoalP.position.Y - 120 && position.Y > GoalP.position.Y - 130)
                    {
                        // Landing zone: a 10 px band just above goal Y - 120, across goal X - 120
                        // to + 65. It sets isOnGround so the jump code works while standing on the
                        // frame. Example with a goal at (200, 600): Y between 470 and 480 with X
                        // between 80 and 265 snaps Y to 470.
                        isOnGround = true;
                        position.Y = GoalP.position.Y - 130;
                        // The same damping as the floor: vertical speed is reversed, divided by 50
                        // and cut by a tenth, so 400 landing becomes -1.44.
                        velocity.Y = ((velocity.Y - (velocity.Y * 1.2f)) / 50);
                        velocity.Y = velocity.Y - (velocity.Y / dragFactor);

                    }
                    //Go Bottom
                    if (position.X > GoalP.position.X - 120 && position.X < GoalP.position.X + 65 && position.Y < GoalP.position.Y - 110 && position.Y > GoalP.position.Y - 120)
                    {
                        // Underside band from goal Y - 120 to - 110. The player is pushed to Y -
                        // 110 and vertical speed reverses at 18%, e.g. -400 rising becomes 72
                        // falling.
                        position.Y = GoalP.position.Y - 110;
                        velocity.Y = (velocity.Y - (velocity.Y * 1.2f));
                        velocity.Y = velocity.Y - (velocity.Y / dragFactor);
                    }
                }
                else
                {
                    //Go Right
                    if (position.X > GoalP.position.X - 70 && position.X < GoalP.position.X - 60 && position.Y < GoalP.position.Y - 112 && position.Y > GoalP.position.Y - 128)
                    {
                        // Mirror of team 1's upper side zone. The box lies left of the goal's X,
                        // the player is placed at goal X - 70, and acceleration is set to -1.
                        position.X = GoalP.position.X - 70;
                        velocity.X = (velocity.X - (velocity.X * 1.2f));
                        velocity = velocity - (velocity / dragFactor);

                        acceleration.X = -1;
                    }

                    //Go Right b
                    if (position.X > GoalP.position.X + 60 && position.X < GoalP.position.X + 75 && position.Y < GoalP.position.Y + 120 && position.Y > GoalP.position.Y - 120)
                    {
                        // Mirror band from goal X + 60 to + 75, spanning ±120 px in Y; the player
                        // is placed at goal X + 75.
                        position.X = GoalP.position.X + 75;
                        velocity.X = (velocity.X - (velocity.X * 1.2f));
                        velocity = velocity - (velocity / dragFactor);

                        acceleration.X = -1;
                    }
                    //Go Left
                    if (position.X > GoalP.position.X + 45 && position.X < GoalP.position.X + 60 && position.Y < GoalP.position.Y + 120 && position.Y > GoalP.position.Y - 120)
                    {
                        // Adjoining band from goal X + 45 to + 60; the player is placed at goal X
                        // + 45 with acceleration +1.
                        position.X = GoalP.position.X + 45;
                        velocity.X = (velocity.X - (velocity.X * 1.2f));
                        velocity = velocity - (velocity / dragFactor);

                        acceleration.X = 1;
                    }

                    //Go Top
                    if (position.X > GoalP.position.X - 65 && position.X < GoalP.position.X + 120 && position.Y < GoalP.position.Y - 120 && position.Y > GoalP.position.Y - 130)
                    {
                        // This goal's landing zone spans goal X - 65 to + 120, mirroring team 1's
                        // -120 to + 65.
                        isOnGround = true;
                        position.Y = GoalP.position.Y - 130;
                        velocity.Y = ((velocity.Y - (velocity.Y * 1.2f)) / 50);
                        velocity.Y = velocity.Y - (velocity.Y / dragFactor);
                    }
                    //Go Bottom
                    if (position.X > GoalP.position.X - 65 && position.X < GoalP.position.X + 120 && position.Y < GoalP.position.Y - 110 && position.Y > GoalP.position.Y - 120)
                    {
                        // Underside bounce for this goal, the same as team 1's.
                        position.Y = GoalP.position.Y - 110;
                        velocity.Y = (velocity.Y - (velocity.Y * 1.2f));
                        velocity.Y = velocity.Y - (velocity.Y / dragFactor);
                    }
                }
            }


            // Taken before the wall and floor clamps, so previousBottom reflects where integration
            // and goal contacts left the player this tick.
            Rectangle bounds = BoundingRectangle;
            previousBottom = bounds.Bottom;
            
            if (position.X <= 128)
            {
                // Left edge at X 128, with the same reversal and 90% damping as the goal posts:
                // velocity.X -300 becomes 60, then 54. It also sets acceleration.X to -1.
                position.X = 128;
                velocity.X = (velocity.X - (velocity.X * 1.2f));
                velocity = velocity - (velocity / dragFactor);
                acceleration.X = -1;

            }
            if (position.X >= 1152)
            {
                // Right edge at X 1152, mirrored, with acceleration.X set to +1.
                position.X = 1152;
                velocity.X = (velocity.X - (velocity.X * 1.2f));
                velocity = velocity - (velocity / dragFactor);
                acceleration.X = 1;

                
            }
            if (position.Y <= 142)
            {
                // Ceiling at Y 142. Only vertical speed is reversed and damped, e.g. -500 becomes
                // 100 and then 90.
                position.Y = 142;
                velocity.Y = (velocity.Y - (velocity.Y * 1.2f));
                velocity.Y = velocity.Y - (velocity.Y / dragFactor);

            }
            if (position.Y >= 635)
            {
                // Floor at Y 635. Continuing the resting example: 54 becomes (54 - 64.8) / 50 =
                // -0.216, then -0.1944. Gravity brings the player back to the floor each tick,
                // which keeps isOnGround set while standing.
                isOnGround = true;
                position.Y = 635;
                velocity.Y = ((velocity.Y - (velocity.Y * 1.2f)) / 50);
                velocity.Y = velocity.Y - (velocity.Y / dragFactor);

            }
            if (position.X < 0)
            {
                position.X = 33;
            }
            if (position.X > 1280)
            {
                position.X = 1246;
            }
            if (position.Y < 0)
            {
                position.Y = 25;
            }
            if (position.Y > 720)
            {
                position.Y = 695;
            }
        }

        /// <summary>
        /// Draws the body at position, then the head 20 px above it so the head overlaps the body's
        /// top, both tinted light grey. When the level's markers are on and the slot is under
        /// gamepad control, a star is added above the head. Its colour names the pad: red One, blue
        /// Two, green Three, purple Four. Computer-controlled slots get no star.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            //Body Draw
            BodySprite.Draw(gameTime, spriteBatch, position, SpriteEffects.None, Color.LightGray, axis, ("enemy"));

            HeadSprite.Draw(gameTime, spriteBatch, position + new Vector2(0, -20), SpriteEffects.None, Color.LightGray, axis, ("enemy"));
            
            // Each slot reads the same option setting that Update used to choose its controller.
            if (level.showMarkers == true)
            {
                if (PlayerSlotOccupied == 1)
                {
                    if (level.controls.Team1KeeperOption == 1)
                    {
                        // Four black stars offset by half a pixel around the centre form an
                        // outline, then the coloured star is drawn on top at 0.6 scale. The return
                        // skips the remaining branches.
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Red, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team1KeeperOption == 2)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Blue, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team1KeeperOption == 3)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Green, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team1KeeperOption == 4)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Purple, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                }
                else if (PlayerSlotOccupied == 2)
                {
                    // Slot 2's star follows the team 1 striker setting.
                    if (level.controls.Team1StrikerOption == 1)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Red, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team1StrikerOption == 2)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Blue, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team1StrikerOption == 3)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Green, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team1StrikerOption == 4)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Purple, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                }
                else if (PlayerSlotOccupied == 3)
                {
                    // Slot 3's star follows the team 2 keeper setting.
                    if (level.controls.Team2KeeperOption == 1)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Red, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team2KeeperOption == 2)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Blue, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team2KeeperOption == 3)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Green, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team2KeeperOption == 4)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Purple, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                }
                else if (PlayerSlotOccupied == 4)
                {
                    // Slot 4's star follows the team 2 striker setting.
                    if (level.controls.Team2StrikerOption == 1)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Red, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team2StrikerOption == 2)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Blue, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team2StrikerOption == 3)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Green, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        return;
                    }
                    else if (level.controls.Team2StrikerOption == 4)
                    {
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-6, -53.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5, -54.5f), Color.Black, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(level.Arial, "*", position + new Vector2(-5.5f, -54), Color.Purple, 0.0f, new Vector2(0, 0), .6f, SpriteEffects.None, 0);
                    }
                }
            }
        }
        //When time is up;
        public void OnTimeUp()
        {

        }
        /// <summary>
        /// Turns one gamepad's input into Kick, Dribble, acceleration, momentum and direct velocity
        /// changes. The keyboard is read only for F1. It runs before Update's physics, so
        /// isOnGround and velocity are still last tick's values when tested here.
        /// </summary>
        public void PlayerControl(PlayerIndex index)
        {
            GamePadState gamePadState = GamePad.GetState(index);
            KeyboardState state = Keyboard.GetState();
            Kick = 0;
            // The right trigger reads 0 to 1, so Kick ranges from 0 to 1.25.
            Kick = gamePadState.Triggers.Right * 1.25f;

            //PowerThrow
            if (gamePadState.IsButtonDown(Buttons.B))
            {
                // Dribble follows the B button each tick and drops as soon as it is released.
                Dribble = true;
            }
            else { Dribble = false; }
            //Jump
            if (isOnGround == true)
            {
                // Take-off from the ground. With Jump 1.0, acceleration.Y becomes -1600; the steps
                // below halve it and add 0.1, giving -799.9 on the first tick. Horizontal
                // acceleration is halved at take-off.
                if (gamePadState.IsButtonDown(Buttons.DPadUp) || gamePadState.IsButtonDown(Buttons.A))
                {
                    acceleration.X = acceleration.X / 2;
                    acceleration.Y = -(1500.0f + Jump * 100f);
                }
                else
                {
                    acceleration.Y = 0;
                }
            }
            else
            {
                // Holding A or D-pad up in the air subtracts 10 * Jump before the halving, so the
                // lift decays rather than stopping at once. -799.9 becomes (-809.9 / 2) + 0.1 =
                // -404.85 on the next tick. Releasing sets it to 0.
                if (gamePadState.IsButtonDown(Buttons.DPadUp) || gamePadState.IsButtonDown(Buttons.A))
                {
                    acceleration.Y -= (Jump * 10f);
                }
                else
                {
                    acceleration.Y = 0;
                }
            }
            // Halving, adding 0.1 and capping at 0 means acceleration.Y never pushes downward;
            // gravity alone pulls the player down.
            acceleration.Y = acceleration.Y / 2;
            acceleration.Y += .1f;
            if (acceleration.Y > 0)
            {
                acceleration.Y = 0;
            }
            //Left & Right
            momentum = 0.0f;
            if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) || gamePadState.IsButtonDown(Buttons.DPadLeft))
            {
                
                // Ground run. The speed cap scales with stick deflection, reaching -550 * Speed at
                // full left. With the D-pad and a centred stick the cap is 0 and the stick-scaled
                // terms are near zero. Example at full left with Speed 1: acceleration.X drops by
                // 7.4925 and velocity.X by 25 * Agility.
                if (velocity.X > (-550.0f * Speed * (-gamePadState.ThumbSticks.Left.X)) && isOnGround == true)
                {

                    HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                    acceleration.X -= (7.5f * Speed * ((-gamePadState.ThumbSticks.Left.X) - 0.001f));

                    velocity.X -= 25f * Agility;

                   
                    
                    if (acceleration.X > 0.0f)
                    {
                        // Pressing left while acceleration.X is still positive sets momentum to
                        // -15 * Agility. Update subtracts it, so velocity.X rises by 15 at Agility
                        // 1.
                        momentum = -15.0f * Agility;
                    }
                } else if (velocity.X > (-500.0f * ((Speed + Jump * 1.5f) / 2.0f)))
                {
                    HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                    acceleration.X -= (Jump * 1.75f * ((-gamePadState.ThumbSticks.Left.X) - 0.001f));
                    if (acceleration.X > 0.0f)
                    {
                        // With Agility and Jump both 1 this is -7.5 * 2.25 = -16.875.
                        momentum = -7.5f * (Agility + Jump*1.25f);
                    }
                }
            }
            if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) || gamePadState.IsButtonDown(Buttons.DPadRight))
            {
                
                // Mirror of the left case, using the stick's positive X. Full right at Speed 1
                // adds 7.5075 to acceleration.X and 25 * Agility to velocity.X.
                if (velocity.X < (550.0f * Speed * gamePadState.ThumbSticks.Left.X) && isOnGround == true)
                {
                    HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                    acceleration.X += (7.5f * Speed * ((gamePadState.ThumbSticks.Left.X) + 0.001f));

                    velocity.X += 25f * Agility;
                    
                   
                   if (acceleration.X < 0.0f)
                    {
                        momentum = 15.0f * Agility;
                    }
                }
                else if (velocity.X < (500.0f * ((Speed + Jump*1.5f) / 2.0f)))
                {
                    HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                    acceleration.X += (Jump * 1.75f * ((gamePadState.ThumbSticks.Left.X) + 0.001f));
                    if (acceleration.X < 0.0f)
                    {
                        momentum = 7.5f * (Agility + Jump * 1.25f);
                    }
                }
            }
            if (!gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) || !gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
            {
                // Snaps small values, such as the ±1 left by wall and goal hits, to 0 so they stop
                // acting.
                if (acceleration.X > -1.5f && acceleration.X < 1.5f)
                {
                    acceleration.X = 0.0f;
                }
            }

            // Caps horizontal acceleration at ±22.5, which adds at most 0.225 px per tick to the
            // speed each tick.
            if (acceleration.X > 22.5f)
            {
                acceleration.X = 22.5f;
            }
            if (acceleration.X < -22.5f)
            {
                acceleration.X = -22.5f;
            }
            // Only the thumbstick direction buttons count here, not the D-pad. Without them,
            // acceleration.X is zeroed and velocity.X is eased 0.1 toward 0, on top of Update's
            // flat 10.
            if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) || gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
            {
            }
            else
            {
                acceleration.X = 0.0f;

                if (velocity.X > 0)
                {
                    velocity.X = (velocity.X - 0.1f);
                }
                if (velocity.X < 0)
                {
                    velocity.X = (velocity.X + 0.1f);
                }


            }
            // F1 returns this player to its spawn at rest. Each gamepad and computer routine
            // checks it, so every player whose control method runs this tick resets.
            if (state.IsKeyDown(Keys.F1))
            {
                PlayerSet();
            }
                    }
        /// <summary>
        /// Goalkeeper behaviour. It stays near its own goal and chases the ball only when the ball
        /// comes within 175 px of that goal's X. It jumps and dribbles at a ball overhead, and
        /// kicks whenever the ball is more than 75 px away horizontally. The first half sets the
        /// Command flags; the second half turns them into motion with the same shape as
        /// PlayerControl, but with fixed full-strength inputs.
        /// </summary>
        public void ComputerGoalieType1()
        {
            KeyboardState state = Keyboard.GetState();
            //AI Control
            foreach (TheBall Ball in level.Ball)
            {
                //Pre-Sided-AI
                CommandToJump = false;
                // Flags are cleared for each ball, so with several balls in level.Ball only the
                // decisions made for the last one survive.
                CommandToDribble = false;
                CommandToKick = false;
                CommandToRight = false;
                CommandToLeft = false;

                #region Ball X-Axis and Player Hard Coding

                //Collider AI
                foreach (ThePlayer Player in level.BallPlayer)
                {
                    foreach (ThePlayer Player1 in level.BallPlayer)
                    {
                        // Runs over every ordered pair of players. A slot 1 or slot 4 player
                        // within 24 px of another on both axes gets CommandToJump. Other players'
                        // flags are cleared at the start of their own computer pass before being
                        // read, so the entry that matters now is this player's own.
                        if (Player.PlayerSlotOccupied == 1)
                        {
                            if (Player != Player1 && Player.position.X < (Player1.position.X + 24) && Player.position.X > (Player1.position.X - 24) && Player.position.Y < (Player1.position.Y + 24) && Player.position.Y > (Player1.position.Y - 24))
                            {
                                Player.CommandToJump = true;
                            }
                        }

                        if (Player.PlayerSlotOccupied == 4)
                        {
                            if (Player != Player1 && Player.position.X < (Player1.position.X + 24) && Player.position.X > (Player1.position.X - 24) && Player.position.Y < (Player1.position.Y + 24) && Player.position.Y > (Player1.position.Y - 24))
                            {
                                Player.CommandToJump = true;
                            }
                        }
                    }
                }

                // Ball within 75 px horizontally: jump and dribble only if the player is more than
                // 40 px below it (larger Y is lower on screen). Ball farther away: kick. A ball
                // within 75 px that is not that high produces neither.
                if (position.X + 75 > Ball.position.X && position.X - 75 < Ball.position.X)
                {
                    if (position.Y > Ball.position.Y + 40)
                    {
                        CommandToJump = true;
                        CommandToDribble = true;
                    }
                }
                else
                {
                    CommandToKick = true;
                }
                #endregion

                //PlayerSlot1 AY1 (Goalkeeper)
                foreach (Sign Goals in level.Signs)
                {
                    // For team 1's goal with slots 1 or 2: when the ball is within 175 px of the
                    // goal's X, move toward it. Otherwise drift back into a band from goal X + 60
                    // to + 100 and stop inside it. Example with the goal at X 200: the player
                    // settles between 260 and 300.
                    if (Goals.team1sGoal == true)
                    {
                        if (PlayerSlotOccupied == 1 || PlayerSlotOccupied == 2)
                        {
                            if (Ball.position.X < Goals.position.X + 175 && Ball.position.X > Goals.position.X - 175)
                            {
                                if (position.X < Ball.position.X)
                                {
                                    HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                                    CommandToRight = true;
                                }
                                else if (position.X > Ball.position.X)
                                {
                                    HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                                    CommandToLeft = true;
                                }
                            }
                            else if (position.X < (Goals.position.X - 20 + 80))
                            {
                                HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                                CommandToRight = true;
                            }
                            else if (position.X > (Goals.position.X + 20 + 80))
                            {
                                HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                                CommandToLeft = true;
                            }
                     
                        }
                    }
                    else if (Goals.team1sGoal == false)
                    {
                        // For the other goal with slots 3 or 4, the home band runs from goal X -
                        // 100 to - 60.
                        if (PlayerSlotOccupied == 3 || PlayerSlotOccupied == 4)
                        {
                             if (Ball.position.X < (Goals.position.X + 175) && Ball.position.X > (Goals.position.X - 175))
                            {
                                if (position.X < Ball.position.X)
                                {
                                    HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                                    CommandToRight = true;
                                }
                                else if (position.X > Ball.position.X)
                                {
                                    HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                                    CommandToLeft = true;
                                }
                            }
                            else if (position.X < (Goals.position.X - 20 - 80))
                            {
                                HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                                CommandToRight = true;
                            }
                            else if (position.X > (Goals.position.X + 20 - 80))
                            {
                                HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                                CommandToLeft = true;
                            }

                        }
                    }
                }
            }

            //AI Controls
            if (CommandToKick == true)
            {
                Kick = 1.0f;
            }
            else
            {
                Kick = 0.0f;
            }
            if(CommandToDribble == true)
            {
                Dribble = true;
            }
            else
            {
                Dribble = false;
                
            }
            // Same jump shaping as PlayerControl, except acceleration.Y is cleared whenever no
            // jump is requested, whether grounded or not.
            if(CommandToJump == true)
            {
                if(isOnGround == true)
                {
                    acceleration.X = acceleration.X / 2;
                    acceleration.Y = -(1500.0f + Jump * 100f);
                }
                else
                {
                    acceleration.Y -= (Jump * 10f);
                }
            }
            else
            {
                acceleration.Y = 0;
            }
            acceleration.Y = acceleration.Y / 2;
            acceleration.Y += .1f;
            if (acceleration.Y > 0)
            {
                acceleration.Y = 0;
            }

            momentum = 0.0f;
            if(CommandToLeft == true)
            {
                // Unlike the gamepad path, inputs are full strength. The ground cap is -550 *
                // Speed, each ground tick takes 50 * Agility off velocity.X, and air steering uses
                // Jump * 1.5, capped at -500 * (Speed + Jump) / 2.
                if (velocity.X > (-550.0f * Speed) && isOnGround == true)
                {
                    acceleration.X -= (7.5f * Speed);

                    velocity.X -= 50f * Agility;

                    if (acceleration.X > 0.0f)
                    {
                        momentum = -15.0f * Agility;
                    }
                }
                else if (velocity.X > (-500.0f * ((Speed + Jump) / 2.0f)))
                {
                    acceleration.X -= (Jump * 1.5f);
                    if (acceleration.X > 0.0f)
                    {
                        // With Agility and Jump both 1 this is -15.
                        momentum = -7.5f * (Agility + Jump);
                    }
                }
            }
            if(CommandToRight == true)
            {
                // Mirror for moving right, with the same caps and amounts.
                if (velocity.X < (550.0f * Speed) && isOnGround == true)
                {
                    
                    acceleration.X += (7.5f * Speed);

                    velocity.X += 50f * Agility;

                    if (acceleration.X < 0.0f)
                    {
                        momentum = 15.0f * Agility;
                    }
                }
                else if (velocity.X < (500.0f * ((Speed + Jump) / 2.0f)))
                {
                    acceleration.X += (Jump * 1.5f);
                    if (acceleration.X < 0.0f)
                    {
                        momentum = 7.5f * (Agility + Jump);
                    }
                }
            }
            if (CommandToRight == false || CommandToLeft == false)
            {
                if (acceleration.X > -1.5f && acceleration.X < 1.5f)
                {
                    acceleration.X = 0.0f;
                }
            }

            if (acceleration.X > 22.5f)
            {
                acceleration.X = 22.5f;
            }
            if (acceleration.X < -22.5f)
            {
                acceleration.X = -22.5f;
            }
            // When no direction is requested, the player stops as on the gamepad path:
            // acceleration.X is zeroed and velocity.X eased by 0.1.
            if (CommandToRight == false && CommandToLeft == false)
            {
                acceleration.X = 0.0f;

                if (velocity.X > 0)
                {
                    velocity.X = (velocity.X - 0.1f);
                }
                if (velocity.X < 0)
                {
                    velocity.X = (velocity.X + 0.1f);
                }
            }

            //Cheat Reset
            if (state.IsKeyDown(Keys.F1))
            {
                PlayerSet();
            }
        }
        /// <summary>
        /// Striker behaviour. It always runs toward the ball's X and kicks, except that within 100
        /// px horizontally it kicks only while jumping at a ball more than 35 px above. It never
        /// sets CommandToDribble. The motion half matches ComputerGoalieType1.
        /// </summary>
        public void ComputerStrikerType1()
        {
            KeyboardState state = Keyboard.GetState();
            //AI Control
            foreach (TheBall Ball in level.Ball)
            {
                //Pre-Sided-AI
                CommandToJump = false;
                // Cleared per ball, as in the goalie routine, so only the last ball's decisions
                // count.
                CommandToDribble = false;
                CommandToKick = false;
                CommandToRight = false;
                CommandToLeft = false;

                {
                    // Within 100 px and more than 35 px below the ball: jump and kick. Within 100
                    // px otherwise: neither. Farther away: kick only.
                    if (position.X + 100 > Ball.position.X && position.X - 100 < Ball.position.X)
                    {
                        if (position.Y > Ball.position.Y + 35)
                        {
                            CommandToJump = true;
                            CommandToKick = true;
                        }
                    }
                    else
                    {
                        CommandToKick = true;
                    }
                }
                
                    // Head B faces right and head A faces left, matching the chosen direction. At
                    // equal X no direction is set, and the stop branch below eases the player to
                    // rest.
                    if (position.X < Ball.position.X)
                    {
                        HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                        CommandToRight = true;
                    }
                    else if (position.X > Ball.position.X)
                    {
                        HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                        CommandToLeft = true;
                    }

            }

            //AI Controls
            if (CommandToKick == true)
            {
                Kick = 1.0f;
            }
            else
            {
                Kick = 0.0f;
            }
            if (CommandToDribble == true)
            {
                Dribble = true;
            }
            else
            {
                Dribble = false;
            }
            // Jump shaping identical to ComputerGoalieType1's.
            if (CommandToJump == true)
            {
                if (isOnGround == true)
                {
                    acceleration.X = acceleration.X / 2;
                    acceleration.Y = -(1500.0f + Jump * 100f);
                }
                else
                {
                    acceleration.Y -= (Jump * 10f);
                }
            }
            else
            {
                acceleration.Y = 0;
            }
            acceleration.Y = acceleration.Y / 2;
            acceleration.Y += .1f;
            if (acceleration.Y > 0)
            {
                acceleration.Y = 0;
            }

            momentum = 0.0f;
            // Same full-strength ground and air movement as the goalie routines.
            if (CommandToLeft == true)
            {
                if (velocity.X > (-550.0f * Speed) && isOnGround == true)
                {
                    acceleration.X -= (7.5f * Speed);

                    velocity.X -= 50f * Agility;

                    if (acceleration.X > 0.0f)
                    {
                        momentum = -15.0f * Agility;
                    }
                }
                else if (velocity.X > (-500.0f * ((Speed + Jump) / 2.0f)))
                {
                    acceleration.X -= (Jump * 1.5f);
                    if (acceleration.X > 0.0f)
                    {
                        momentum = -7.5f * (Agility + Jump);
                    }
                }
            }
            if (CommandToRight == true)
            {
                if (velocity.X < (550.0f * Speed) && isOnGround == true)
                {

                    acceleration.X += (7.5f * Speed);

                    velocity.X += 50f * Agility;

                    if (acceleration.X < 0.0f)
                    {
                        momentum = 15.0f * Agility;
                    }
                }
                else if (velocity.X < (500.0f * ((Speed + Jump) / 2.0f)))
                {
                    acceleration.X += (Jump * 1.5f);
                    if (acceleration.X < 0.0f)
                    {
                        momentum = 7.5f * (Agility + Jump);
                    }
                }
            }
            if (CommandToRight == false || CommandToLeft == false)
            {
                if (acceleration.X > -1.5f && acceleration.X < 1.5f)
                {
                    acceleration.X = 0.0f;
                }
            }

            if (acceleration.X > 22.5f)
            {
                acceleration.X = 22.5f;
            }
            if (acceleration.X < -22.5f)
            {
                acceleration.X = -22.5f;
            }
            if (CommandToRight == false && CommandToLeft == false)
            {
                acceleration.X = 0.0f;

                if (velocity.X > 0)
                {
                    velocity.X = (velocity.X - 0.1f);
                }
                if (velocity.X < 0)
                {
                    velocity.X = (velocity.X + 0.1f);
                }
            }

            //Cheat Reset
            if (state.IsKeyDown(Keys.F1))
            {
                PlayerSet();
            }
        }

        /// <summary>
        /// Chooses goalie behaviour from the score. Slots 1 and 2 use ComputerGoalieType3 while
        /// team 1 trails; slots 3 and 4 use it while team 2 trails. A tie or a lead uses
        /// ComputerGoalieType1. Example at 1-2: a slot 1 player runs Type3 and a slot 3 player runs
        /// Type1.
        /// </summary>
        public void ComputerGoalieType2()
        {
            if (PlayerSlotOccupied == 1 || PlayerSlotOccupied == 2)
            {
                if (level.team1Score < level.team2Score)
                {
                    ComputerGoalieType3();
                }
                else
                {
                    ComputerGoalieType1();
                }
            }
            else
            {
                if (level.team1Score > level.team2Score)
                {
                    ComputerGoalieType3();
                }
                else
                {
                    ComputerGoalieType1();
                }
            }
        }

        /// <summary>
        /// The same score switch for strikers, choosing between ComputerStrikerType3 and
        /// ComputerStrikerType1. A tie counts as not trailing.
        /// </summary>
        public void ComputerStrikerType2()
        {
            if (PlayerSlotOccupied == 1 || PlayerSlotOccupied == 2)
            {
                if (level.team1Score < level.team2Score)
                {
                    ComputerStrikerType3();
                }
                else
                {
                    ComputerStrikerType1();
                }
            }
            else
            {
                if (level.team1Score > level.team2Score)
                {
                    ComputerStrikerType3();
                }
                else
                {
                    ComputerStrikerType1();
                }
            }
        }

        /// <summary>
        /// Goalkeeper variant of ComputerGoalieType1. Near its goal it kicks or dribbles depending
        /// on which way it is chasing. In the overlap check it jumps only when the other player is
        /// on a particular side.
        /// </summary>
        public void ComputerGoalieType3()
        {
            KeyboardState state = Keyboard.GetState();
            //AI Control
            foreach (TheBall Ball in level.Ball)
            {
                //Pre-Sided-AI
                CommandToJump = false;
                CommandToDribble = false;
                CommandToKick = false;
                CommandToRight = false;
                CommandToLeft = false;

                #region Ball X-Axis and Player Hard Coding

                //Collider AI
                foreach (ThePlayer Player in level.BallPlayer)
                {
                    foreach (ThePlayer Player1 in level.BallPlayer)
                    {
                        if (Player.PlayerSlotOccupied == 1)
                        {
                            if (Player != Player1 && Player.position.X < (Player1.position.X + 24) && Player.position.X > (Player1.position.X - 24) && Player.position.Y < (Player1.position.Y + 24) && Player.position.Y > (Player1.position.Y - 24))
                            {
                                // Slot 1 jumps only when the overlapping player is to its left.
                                if (Player1.position.X < Player.position.X)
                                {
                                    Player.CommandToJump = true;
                                }

                            }
                        }

                        if (Player.PlayerSlotOccupied == 4)
                        {
                            if (Player != Player1 && Player.position.X < (Player1.position.X + 24) && Player.position.X > (Player1.position.X - 24) && Player.position.Y < (Player1.position.Y + 24) && Player.position.Y > (Player1.position.Y - 24))
                            {
                                // Slot 4 jumps only when the overlapping player is to its right.
                                if (Player1.position.X > Player.position.X)
                                {
                                    Player.CommandToJump = true;
                                }
                            }
                        }
                    }
                }

                // Same overhead rule as ComputerGoalieType1: jump and dribble within 75 px if more
                // than 40 px below, otherwise kick at range.
                if (position.X + 75 > Ball.position.X && position.X - 75 < Ball.position.X)
                {
                    if (position.Y > Ball.position.Y + 40)
                    {
                        CommandToJump = true;
                        CommandToDribble = true;
                    }
                }
                else
                {
                    CommandToKick = true;
                }
                #endregion

                foreach (Sign Goals in level.Signs)
                {
                    if (Goals.team1sGoal == true)
                    {
                        if (PlayerSlotOccupied == 1 || PlayerSlotOccupied == 2)
                        {
                            // Faces right by default for team 1's slots. In the home band no later
                            // call changes it.
                            HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);

                            if (Ball.position.X < Goals.position.X + 175 && Ball.position.X > Goals.position.X - 175)
                            {
                                // Chasing to the right adds a kick. Chasing to the left dribbles
                                // and also jumps once within 27 px of the ball horizontally.
                                if (position.X < Ball.position.X)
                                {
                                    HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                                    CommandToRight = true;
                                    CommandToKick = true;
                                }
                                else if (position.X > Ball.position.X)
                                {
                                    HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                                    CommandToLeft = true;
                                    CommandToDribble = true;
                                    if (position.X > (Ball.position.X - 27) && position.X < (Ball.position.X + 27))
                                    {
                                        CommandToJump = true;
                                    }
                                }
                            }
                            else if (position.X < (Goals.position.X - 20 + 80))
                            {
                                // Outside the 175 px zone, the player drifts back to the same home
                                // band as ComputerGoalieType1.
                                HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                                CommandToRight = true;
                            }
                            else if (position.X > (Goals.position.X + 20 + 80))
                            {
                                HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                                CommandToLeft = true;
                            }

                        }
                    }
                    else if (Goals.team1sGoal == false)
                    {
                        if (PlayerSlotOccupied == 3 || PlayerSlotOccupied == 4)
                        {
                            // Team 2's slots face left by default.
                            HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);

                            if (Ball.position.X < (Goals.position.X + 175) && Ball.position.X > (Goals.position.X - 175))
                            {
                                // Mirror of team 1: moving right dribbles and jumps within 27 px,
                                // moving left kicks.
                                if (position.X < Ball.position.X)
                                {
                                    HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                                    CommandToRight = true;
                                    CommandToDribble = true;
                                    if (position.X > (Ball.position.X - 27) && position.X < (Ball.position.X + 27))
                                    {
                                        CommandToJump = true;
                                    }
                                }
                                else if (position.X > Ball.position.X)
                                {
                                    HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                                    CommandToLeft = true;
                                    CommandToKick = true;
                                }
                            }
                            else if (position.X < (Goals.position.X - 20 - 80))
                            {
                                HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                                CommandToRight = true;
                            }
                            else if (position.X > (Goals.position.X + 20 - 80))
                            {
                                HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                                CommandToLeft = true;
                            }

                        }
                    }
                }
            }

            //AI Controls
            if (CommandToKick == true)
            {
                Kick = 1.0f;
            }
            else
            {
                Kick = 0.0f;
            }
            if (CommandToDribble == true)
            {
                Dribble = true;
            }
            else
            {
                Dribble = false;

            }
            // The motion half from here on is the same as ComputerGoalieType1's.
            if (CommandToJump == true)
            {
                if (isOnGround == true)
                {
                    acceleration.X = acceleration.X / 2;
                    acceleration.Y = -(1500.0f + Jump * 100f);
                }
                else
                {
                    acceleration.Y -= (Jump * 10f);
                }
            }
            else
            {
                acceleration.Y = 0;
            }
            acceleration.Y = acceleration.Y / 2;
            acceleration.Y += .1f;
            if (acceleration.Y > 0)
            {
                acceleration.Y = 0;
            }

            momentum = 0.0f;
            if (CommandToLeft == true)
            {
                if (velocity.X > (-550.0f * Speed) && isOnGround == true)
                {
                    acceleration.X -= (7.5f * Speed);

                    velocity.X -= 50f * Agility;

                    if (acceleration.X > 0.0f)
                    {
                        momentum = -15.0f * Agility;
                    }
                }
                else if (velocity.X > (-500.0f * ((Speed + Jump) / 2.0f)))
                {
                    acceleration.X -= (Jump * 1.5f);
                    if (acceleration.X > 0.0f)
                    {
                        momentum = -7.5f * (Agility + Jump);
                    }
                }
            }
            if (CommandToRight == true)
            {
                if (velocity.X < (550.0f * Speed) && isOnGround == true)
                {

                    acceleration.X += (7.5f * Speed);

                    velocity.X += 50f * Agility;

                    if (acceleration.X < 0.0f)
                    {
                        momentum = 15.0f * Agility;
                    }
                }
                else if (velocity.X < (500.0f * ((Speed + Jump) / 2.0f)))
                {
                    acceleration.X += (Jump * 1.5f);
                    if (acceleration.X < 0.0f)
                    {
                        momentum = 7.5f * (Agility + Jump);
                    }
                }
            }
            if (CommandToRight == false || CommandToLeft == false)
            {
                if (acceleration.X > -1.5f && acceleration.X < 1.5f)
                {
                    acceleration.X = 0.0f;
                }
            }

            if (acceleration.X > 22.5f)
            {
                acceleration.X = 22.5f;
            }
            if (acceleration.X < -22.5f)
            {
                acceleration.X = -22.5f;
            }
            if (CommandToRight == false && CommandToLeft == false)
            {
                acceleration.X = 0.0f;

                if (velocity.X > 0)
                {
                    velocity.X = (velocity.X - 0.1f);
                }
                if (velocity.X < 0)
                {
                    velocity.X = (velocity.X + 0.1f);
                }
            }

            //Cheat Reset
            if (state.IsKeyDown(Keys.F1))
            {
                PlayerSet();
            }
        }
        /// <summary>
        /// Striker variant that chases the ball's X. It kicks only when moving right for slots 1
        /// and 2, or left for slots 3 and 4. Moving the other way it dribbles and jumps when close.
        /// At range it does not kick unless one of those direction rules applies.
        /// </summary>
        public void ComputerStrikerType3()
        {
            KeyboardState state = Keyboard.GetState();
            //AI Control
            foreach (TheBall Ball in level.Ball)
            {
                //Pre-Sided-AI
                CommandToJump = false;
                CommandToDribble = false;
                CommandToKick = false;
                CommandToRight = false;
                CommandToLeft = false;

                {
                    // Within 100 px and more than 35 px below the ball it jumps, but unlike
                    // ComputerStrikerType1 it adds no kick for it.
                    if (position.X + 100 > Ball.position.X && position.X - 100 < Ball.position.X)
                    {
                        if (position.Y > Ball.position.Y + 35)
                        {
                            CommandToJump = true;
                        }
                    }
                }

                if (position.X < Ball.position.X)
                {
                    HeadSprite.PlayAnimation(HeadAnimationB, 0.5f, true);
                    CommandToRight = true;
                    if (PlayerSlotOccupied == 1 || PlayerSlotOccupied == 2)
                    {
                        CommandToKick = true;
                    }
                    // Slots 3 and 4 moving right dribble and jump within 29 px of the ball; slots
                    // 1 and 2 moving left use a 27 px window.
                    if (PlayerSlotOccupied == 3 || PlayerSlotOccupied == 4)
                    {
                        CommandToDribble = true;
                        if (position.X > (Ball.position.X - 29) && position.X < (Ball.position.X + 29))
                        {
                            CommandToJump = true;
                        }
                    }
                }
                else if (position.X > Ball.position.X)
                {
                    HeadSprite.PlayAnimation(HeadAnimationA, 0.5f, true);
                    CommandToLeft = true;
                    // Slots 1 and 2 moving left dribble rather than kick.
                    if (PlayerSlotOccupied == 1 || PlayerSlotOccupied == 2)
                    {
                        CommandToDribble = true;
                        if (position.X > (Ball.position.X - 27) && position.X < (Ball.position.X + 27))
                        {
                            CommandToJump = true;
                        }
                    }
                    // Slots 3 and 4 moving left kick.
                    if (PlayerSlotOccupied == 3 || PlayerSlotOccupied == 4)
                    {
                        CommandToKick = true;
                    }
                }

            }

            //AI Controls
            if (CommandToKick == true)
            {
                Kick = 1.0f;
            }
            else
            {
                Kick = 0.0f;
            }
            if (CommandToDribble == true)
            {
                Dribble = true;
            }
            else
            {
                Dribble = false;
            }
            // Jump and movement shaping identical to the other computer routines.
            if (CommandToJump == true)
            {
                if (isOnGround == true)
                {
                    acceleration.X = acceleration.X / 2;
                    acceleration.Y = -(1500.0f + Jump * 100f);
                }
                else
                {
                    acceleration.Y -= (Jump * 10f);
                }
            }
            else
            {
                acceleration.Y = 0;
            }
            acceleration.Y = acceleration.Y / 2;
            acceleration.Y += .1f;
            if (acceleration.Y > 0)
            {
                acceleration.Y = 0;
            }

            momentum = 0.0f;
            if (CommandToLeft == true)
            {
                if (velocity.X > (-550.0f * Speed) && isOnGround == true)
                {
                    acceleration.X -= (7.5f * Speed);

                    velocity.X -= 50f * Agility;

                    if (acceleration.X > 0.0f)
                    {
                        momentum = -15.0f * Agility;
                    }
                }
                else if (velocity.X > (-500.0f * ((Speed + Jump) / 2.0f)))
                {
                    acceleration.X -= (Jump * 1.5f);
                    if (acceleration.X > 0.0f)
                    {
                        momentum = -7.5f * (Agility + Jump);
                    }
                }
            }
            if (CommandToRight == true)
            {
                if (velocity.X < (550.0f * Speed) && isOnGround == true)
                {

                    acceleration.X += (7.5f * Speed);

                    velocity.X += 50f * Agility;

                    if (acceleration.X < 0.0f)
                    {
                        momentum = 15.0f * Agility;
                    }
                }
                else if (velocity.X < (500.0f * ((Speed + Jump) / 2.0f)))
                {
                    acceleration.X += (Jump * 1.5f);
                    if (acceleration.X < 0.0f)
                    {
                        momentum = 7.5f * (Agility + Jump);
                    }
                }
            }
            if (CommandToRight == false || CommandToLeft == false)
            {
                if (acceleration.X > -1.5f && acceleration.X < 1.5f)
                {
                    acceleration.X = 0.0f;
                }
            }

            if (acceleration.X > 22.5f)
            {
                acceleration.X = 22.5f;
            }
            if (acceleration.X < -22.5f)
            {
                acceleration.X = -22.5f;
            }
            if (CommandToRight == false && CommandToLeft == false)
            {
                acceleration.X = 0.0f;

                if (velocity.X > 0)
                {
                    velocity.X = (velocity.X - 0.1f);
                }
                if (velocity.X < 0)
                {
                    velocity.X = (velocity.X + 0.1f);
                }
            }

            //Cheat Reset
            if (state.IsKeyDown(Keys.F1))
            {
                PlayerSet();
            }
        }
        /// <summary>
        /// Returns the player to startPosition with zero velocity and acceleration, and clears
        /// cmdReset. momentum, isOnGround, Kick and Dribble are left alone; the next control pass
        /// and Update rewrite them when they run.
        /// </summary>
        public void PlayerSet()
        {
            velocity = new Vector2(0,0);
            acceleration = new Vector2(0, 0);
            position = startPosition;
            cmdReset = false;
        }

    }
}

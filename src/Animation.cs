using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ObmeLia
{
    /// <summary>
    /// A horizontal strip of equal-width frames in one texture, with a per-frame time and looping
    /// settings.
    /// </summary>
    class Animation
    {
        /// <summary>
        /// All frames in the animation arranged horizontally.
        /// </summary>
        /// 
        int TexLength;
        Texture2D texture;
        public Texture2D Texture
        {
            get { return texture; }
        }
        
        /// <summary>
        /// Duration of time to show each frame.
        /// </summary>
        /// 
        float frameTime;
        public float FrameTime
        {
            get { return frameTime; }
        }
        
        /// <summary>
        /// When the end of the animation is reached, should it
        /// continue playing from the beginning?
        /// </summary>
        /// 
        bool isLooping;
        public bool IsLooping
        {
            get { return isLooping; }
            set { isLooping = value; }
        }
        
        bool isFinished;
        public bool IsFinished
        {
            get { return isFinished; }
            set { isFinished = value; }
        }

        /// <summary>
        /// Gets the number of frames in the animation.
        /// </summary>
        /// 

        public int FrameCount
        {
            // Integer division, so leftover columns narrower than one frame are never shown.
            get { return Texture.Width / FrameWidth; }
        }

        /// <summary>
        /// Gets the width of a frame in the animation.
        /// </summary>
        /// 

        public int FrameWidth
        {
            get { return TexLength; }
        }

        /// <summary>
        /// Gets the height of a frame in the animation.
        /// </summary>
        /// 
        public int FrameHeight
        {
            get { return Texture.Height; }
        }

        public Animation(Texture2D texture, float frameTime, bool isLooping, int length = 0)
        {
            this.texture = texture;
            this.frameTime = frameTime;
            this.isLooping = isLooping;
            isFinished = false;
            // A length of 0 means square frames as wide as the texture is tall. A 256x64 strip
            // then gives 4 frames of 64.
            if (length == 0)
            {
                TexLength = Texture.Height; 
            }
            else
                TexLength = length;
        }
    }



    /// <summary>
    /// Because this is a struct, the frame and timer state live in whichever copy Draw runs on.
    /// Keep the player in a field and call Draw on that field.
    /// </summary>
    struct AnimationPlayer
    {
        /// <summary>
        /// Gets the animation which is currently playing.
        /// </summary>
        /// 
        Animation animation;
        public Animation Animation
        {
            get { return animation; }
        }

        public int frameIndex; 
        public int FrameIndex   
        {
            get { return frameIndex; } 
        }

        float Time;
        bool isFinished;
        public bool IsFinished
        {
            get { return isFinished; }
            set { isFinished = value; }
        }

        float scale;
        bool center;
        /// <summary>
        /// Passing the animation that is already playing does nothing, so its scale and center are
        /// not updated either.
        /// </summary>
        public void PlayAnimation( Animation animation, float scale, bool center)
        {
            // if this animation is already running, do not restart it.
            if (Animation == animation)
                return;
            // start the new animation
            this.animation = animation;
            this.frameIndex = 0;
            this.Time = 0.0f;
            this.isFinished = false;
            this.scale = scale;
            this.center = center;


        }

        /// <summary>
        /// Switches to another animation and keeps the scale and centring already set.
        /// </summary>
        public void PlayAnimation(Animation animation)
        {
            PlayAnimation(animation, scale, center);
        }

        public Vector2 Origin
        {
            get
            {
                // The bottom-center origin puts the frame's base at the draw position; the
                // centered form puts its middle there.
                if (center == false)
                    return new Vector2(this.Animation.FrameWidth / 2f, this.Animation.FrameHeight);
                else // If an enemy is being animated, it uses the centered visual center of the animation frame texture
                {
                    return new Vector2(this.Animation.FrameWidth / 2f, this.Animation.FrameHeight / 2f);
                }
            }

        }


        public void Draw(GameTime gametime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotationA, string what)
        {
            if (Animation == null)
                throw new NotSupportedException("No animation is being played");

            Time += (float)gametime.ElapsedGameTime.TotalSeconds;
            // A loop rather than an if, so a long update skips every frame time it covered and
            // keeps the remainder.
            while (Time > Animation.FrameTime)
            {
                Time -= Animation.FrameTime;

                // advance the frame index; looping or clamping as appropriate
                if (Animation.IsLooping)
                {
                    // Wraps back to frame 0 after the last frame.
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                }
                else
                {
                    
                    if (frameIndex == Animation.FrameCount - 1)
                        IsFinished = true;
                    // A non-looping animation holds on its last frame.
                    frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
                }
            }


            // calculate the source rectangle of the current frame
            Rectangle source = new Rectangle(frameIndex * Animation.FrameWidth, 0, Animation.FrameWidth, Animation.FrameHeight);


            // draw the current frame
            spriteBatch.Draw(Animation.Texture, position, source, color, rotationA, Origin, scale, spriteEffects, 0.0f);

        }
       

    }

}

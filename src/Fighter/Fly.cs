/*
 * Holds one fly's position and texture pair and draws it as a textured quad in two blended passes.
 * The mask pass multiplies the framebuffer by the mask texture, so dark mask texels clear what is
 * behind; the sprite pass then adds the colour texture on top. A dead fly is not drawn. Nest moves
 * and replaces flies through the public fields.
 */
using Demo;

namespace Demo
{
    class Fly
    {
        public float x;
        public float y;
        float size;
        public uint texture;
        public uint mask_texture;

        public bool dead;

        public Fly(float x, float y, uint texture, uint mask_texture)
        {
            this.dead = false;
            this.x = x;
            this.y = y;
            // Half-width 0.03; the height uses size * 2, so at (0.5, 0.5) the quad covers x 0.47
            // to 0.53 and y 0.44 to 0.56.
            this.size = 0.03f;
            this.texture = texture;
            this.mask_texture = mask_texture;
        }

        public void Move(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public void Draw()
        {
            if (dead)
                return;

            // draw mask
            OpenGL.glEnable(OpenGL.GetTarget.TEXTURE_2D);
            OpenGL.glEnable(OpenGL.GetTarget.BLEND);

            // Depth testing is off so the flat quads are not hidden by depth values already in the
            // buffer.
            OpenGL.glDisable(OpenGL.GetTarget.DEPTH_TEST);

            // Destination times mask colour, source weight zero: only the mask's darkening reaches
            // the framebuffer.
            OpenGL.glBlendFunc(OpenGL.BlendingFactor.DST_COLOR, OpenGL.BlendingFactor.ZERO);

            OpenGL.glBindTexture(OpenGL.GL_TEXTURE_2D, this.mask_texture);

            // Resets the current matrix so the vertices are used as given.
            OpenGL.glLoadIdentity();
            OpenGL.glPushMatrix();
            OpenGL.glColor3f(1.0f, 1.0f, 1.0f);

            OpenGL.glBegin(OpenGL.BeginMode.QUADS);
            // Texture v = 1 maps to the quad's lower y edge, flipping the image vertically.
            OpenGL.glTexCoord2f(0, 1);
            OpenGL.glVertex2f(this.x + -this.size, this.y + -this.size * 2);
            OpenGL.glTexCoord2f(1, 1);
            OpenGL.glVertex2f(this.x + this.size, this.y + -this.size * 2);
            OpenGL.glTexCoord2f(1, 0);
            OpenGL.glVertex2f(this.x + this.size, this.y + this.size * 2);
            OpenGL.glTexCoord2f(0, 0);
            OpenGL.glVertex2f(this.x + -this.size, this.y + this.size * 2);
            OpenGL.glEnd();
                
            OpenGL.glPopMatrix();

            // draw sprite

            OpenGL.glBlendFunc(OpenGL.BlendingFactor.ONE, OpenGL.BlendingFactor.ONE);
            OpenGL.glBindTexture(OpenGL.GL_TEXTURE_2D, this.texture);

            OpenGL.glPushMatrix();
            OpenGL.glBegin(OpenGL.BeginMode.QUADS);
            OpenGL.glTexCoord2f(0, 1);
            OpenGL.glVertex2f(this.x + -this.size, this.y + -this.size * 2);
            OpenGL.glTexCoord2f(1, 1);
            OpenGL.glVertex2f(this.x + this.size, this.y + -this.size * 2);
            OpenGL.glTexCoord2f(1, 0);
            OpenGL.glVertex2f(this.x + this.size, this.y + this.size * 2);
            OpenGL.glTexCoord2f(0, 0);
            OpenGL.glVertex2f(this.x + -this.size, this.y + this.size * 2);
            OpenGL.glEnd();

            OpenGL.glPopMatrix();

            // Restores blending and texturing off and depth testing on for whatever draws next.
            OpenGL.glDisable(OpenGL.GetTarget.BLEND);
            OpenGL.glDisable(OpenGL.GetTarget.TEXTURE_2D);
            OpenGL.glEnable(OpenGL.GetTarget.DEPTH_TEST);
        }
    }
}

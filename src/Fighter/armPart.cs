using System;

namespace Demo
{
    // One part of the arm: ArmCalc sets where it starts and its angle to the x axis
    // in degrees, without sign; it is drawn as a line of its length from there.
    class armPart
    {
        public double posX;
        public double posY;
        public double angle;
        float length;

        public armPart(float length)
        {
            this.length = length;
        }

        // draws the part towards the side of (x, y), where it reaches to
        public void Draw(double x, double y)
        {
            double radian = this.angle * Math.PI / 180;

            OpenGL.glBegin(OpenGL.BeginMode.LINES);
            OpenGL.glVertex2d(this.posX, this.posY);
            OpenGL.glVertex2d(this.posX + Math.Sign(x - this.posX) * this.length * Math.Cos(radian),
                              this.posY + Math.Sign(y - this.posY) * this.length * Math.Sin(radian));
            OpenGL.glEnd();
        }
    }
}

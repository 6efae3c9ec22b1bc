using System;
using Demo;
using System.Windows.Forms;

namespace Demo
{
    /// <summary>
    /// Two-segment arm: given the start point and both segment lengths, places the joint so the
    /// arm's end reaches the target.
    /// </summary>
    class ArmCalc
    {
        float startX;
        float startY;
        float line1Length;
        float line2Length;
        double intersectionX;
        double intersectionY;
  

        public ArmCalc(float startX, float startY, float line1Length, float line2Length)
        {
            this.startX = startX;
            this.startY = startY;
            this.line1Length = line1Length;
            this.line2Length = line2Length;
        }
        public void calcArmParts(float mouseX, float mouseY, armPart armPart1, armPart armPart2)
        {
            double lengthMouseToOrigin = Math.Sqrt(Math.Pow(mouseX - startX, 2) + Math.Pow(mouseY - startY, 2));
            float totalArmLength = line1Length + line2Length;
            // Nearer than the length difference, the two circles do not meet; the arm parts keep
            // their old values.
            if (lengthMouseToOrigin < (Math.Abs(line1Length - line2Length)))
            {
                //return nothing, system too close
                return;
            }
            // Beyond reach, the target is pulled along its line until it is just under the total
            // length, which keeps the square root in CalculateIntersection non-negative. With
            // lengths 0.3 and 0.2 and a target 1.0 away, reach is about 0.5, halving the offset.
            if (lengthMouseToOrigin > totalArmLength)
            {
                //out of reach: the arm stretches towards the mouse, the hand just inside its reach
                double reach = (totalArmLength - 0.000001f) / lengthMouseToOrigin;
                mouseX = startX + (float)((mouseX - startX) * reach);
                mouseY = startY + (float)((mouseY - startY) * reach);
            }
            // Writes intersectionX and intersectionY, which are read below.
            CalculateIntersection(startX, startY, mouseX, mouseY, line1Length, line2Length);
            //assigns values to the first and last arm part
            armPart1.posX = startX;
            armPart1.posY = startY;
            armPart2.posX = intersectionX;
            armPart2.posY = intersectionY;
            
            //calculates the angle between the x axis and line1Length in degrees
            double lengthOppositeA = Math.Abs(intersectionY - startY);
            double lengthOppositeB = Math.Abs(intersectionX - startX);
            double lengthHypotenuse = line1Length;
            double gammaDegree = CalculateAngle(lengthOppositeA, lengthOppositeB, lengthHypotenuse);
            

            //calculates the angle between the parallel x line 
            //and lineLength2 in degrees
            lengthOppositeA = Math.Abs(mouseY - intersectionY);
            lengthOppositeB = Math.Abs(mouseX - intersectionX);
            lengthHypotenuse = line2Length;
            double alphaDegree = CalculateAngle(lengthOppositeA, lengthOppositeB, lengthHypotenuse);
  
            armPart1.angle = gammaDegree;
            armPart2.angle = alphaDegree;
        }

        /// <summary>
        /// Law of cosines, see
        /// http://www.regentsprep.org/Regents/math/algtrig/ATT6/CosineLaw.htm
        /// Returns the angle opposite lengthA in degrees.
        /// </summary>
        double CalculateAngle(double lengthA, double lengthB, double lengthC)
        {
            // Zero lengthB or lengthC divides by zero; a cosine pushed past plus or minus 1 by
            // rounding makes Acos return NaN. Otherwise the result is 0 to 180 degrees.
            double cosine = (((Math.Pow(lengthB, 2) + Math.Pow(lengthC, 2)
                - Math.Pow(lengthA, 2)) / (2 * lengthB * lengthC)));
            double arc = Math.Acos(cosine);
            double degree = arc * 180 / Math.PI;
            if (degree > 2000 || degree < -2000)
            {
                MessageBox.Show("angle out of range");
            }
            //pay attention!
            return degree;
        }
        /// <summary>
        /// Intersection of two circles.
        /// p1 = (startX, startY) is the middle point of the first circle 
        /// and also the starting point of the first arm
        /// p2 = (c2X, c2Y) is the mouse position 
        ///      and therefore the middle point of the second circle.
        /// First calculates the two intersection points between the circles.
        /// </summary>
        void CalculateIntersection(float c1X, float c1Y,
                                   float c2X, float c2Y,
                           float radius1, float radius2)
        {
            double distanceBetweenCentersSquared =
               (Math.Pow(c1X - c2X, 2) + Math.Pow(c1Y - c2Y, 2));
            double distanceBetweenCenters = Math.Sqrt(distanceBetweenCentersSquared);

            // Distance from c1 along the centre line to the chord between the intersections: a =
            // (r1² - r2² + d²) / 2d. With c1 (0,0), c2 (5,0), r1 4, r2 3: a = 3.2.
            double distanceP1ToMiddle = (Math.Pow(radius1, 2) -
                                     Math.Pow(radius2, 2) +
                                     distanceBetweenCentersSquared) / (2 * distanceBetweenCenters);

            // Half the chord, h = sqrt(r1² - a²), here 2.4; uses line1Length and startX/startY,
            // which equal radius1 and c1 in the one call.
            double distanceMiddleToIntersections = (Math.Sqrt(Math.Pow(line1Length, 2) -
                                                      Math.Pow(distanceP1ToMiddle, 2)));
            
            //x of the middle point between the two intersections
            double middleX = startX + distanceP1ToMiddle *
                          (c2X - c1X) / distanceBetweenCenters;
            //y of the middle point between the two intersections
            double middleY = startY + distanceP1ToMiddle *
                          (c2Y - c1Y) / distanceBetweenCenters;

            // Points are offset by h at right angles to the centre line: (3.2, 2.4) and (3.2,
            // -2.4) in the example.
            double firstX = middleX + distanceMiddleToIntersections * (c2Y - c1Y) / distanceBetweenCenters;
            double firstY = middleY - distanceMiddleToIntersections * (c2X - c1X) / distanceBetweenCenters;

            double secondX = middleX - distanceMiddleToIntersections * (c2Y - c1Y) / distanceBetweenCenters;
            double secondY = middleY + distanceMiddleToIntersections * (c2X - c1X) / distanceBetweenCenters;

            // Always takes the point with the larger y, so the joint always bends to the same
            // side.
            if (firstY >= secondY)
            {
                intersectionX = firstX;
                intersectionY = firstY;
            }
            else
            {
                intersectionX = secondX;
                intersectionY = secondY;
            }
            // Only shows a message; the values are kept.
            if (intersectionX > 500 || intersectionX < -500)
            {
                MessageBox.Show("intersection out of range");
            }
            if (intersectionY > 500 || intersectionY < -500)
            {
                MessageBox.Show("intersection out of range");
            }
        }
    }
}

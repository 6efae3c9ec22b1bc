/*
 * Keeps a list of flies confined to a rectangle, moves them randomly, replaces flies that are hit
 * and draws them all. Spawn makes a fly at a random grid position with one of three texture pairs
 * but does not store it; callers pass it to Add. Each Kill hit replaces that fly in place and
 * appends one more, so the nest grows by one per hit. One Random instance serves all choices.
 */
using System;
using System.Collections;

namespace Demo
{
    class Nest
	{
        ArrayList flies;
        Random r;
        float min_x;
        float min_y;
        float max_x;
        float max_y;

        public Nest(float min_x, float min_y, float max_x, float max_y)
		{
            this.min_x = min_x;
            this.min_y = min_y;
            this.max_x = max_x;
            this.max_y = max_y;

            r = new Random();
            flies = new ArrayList();
        }

        public void Add(Fly fly)
        {
            flies.Add(fly);
        }

        public Fly Spawn()
        {
            // random coordinates within the nest

            float rnd_x = min_x + (max_x - min_x) / 100.0f * r.Next(100);
            // r.Next(100) yields 0 to 99, so the maximum is never reached: with min 0 and max 1
            // the value is 0 to 0.99 in steps of 0.01.
            float rnd_y = min_y + (max_y - min_y) / 100.0f * r.Next(100);
            // 0, 1 or 2 selects one of the three texture pairs below.
            int type = r.Next(3);

            Fly fly = new Fly(rnd_x, rnd_y, 9u, 10u);
            // Assign A spawn with a color too
            switch (type)
            {
                case 0:
                    fly = new Fly(rnd_x, rnd_y, 9u, 10u);
                    break;
                case 1:
                    fly = new Fly(rnd_x, rnd_y, 11u, 12u);
                    break;
                case 2:
                    fly = new Fly(rnd_x, rnd_y, 13u, 14u);
                    break;
            }

            return fly;
        }

        public void Animate(float framedelta)
        {
            // Scales the frame delta by 0.000001: a delta of 20000 becomes a step of 0.02.
            framedelta *= 0.000001f;

            for (int i = 0; i < flies.Count; i++)
            {
                Fly fly = (Fly)flies[i];
                // Each fly moves along one axis, one step per call.
                int rnd_nr = r.Next(4);

                // moving in a random direction
                switch (rnd_nr)
                {
                    case 0:
                        fly.x += framedelta;
                        break;
                    case 1:
                        fly.x -= framedelta;
                        break;
                    case 2:
                        fly.y += framedelta;
                        break;
                    case 3:
                        fly.y -= framedelta;
                        break;
                }

                // Clamps the fly back into the rectangle after the step.
                if (fly.x < this.min_x)
                    fly.x = this.min_x;
                if (fly.y < this.min_y)
                    fly.y = this.min_y;
                if (fly.x > this.max_x)
                    fly.x = this.max_x;
                if (fly.y > this.max_y)
                    fly.y = this.max_y;
            }
        }

        public bool Kill(float x, float y)
        {
            // kill all flies within the given range
            float range = 0.07f;
            bool fire = false;

            for (int i = 0; i < flies.Count; i++)
            {
                Fly fly = (Fly)flies[i];

                if (fly.x >= x - range && fly.x <= x + range &&
                    fly.y >= y - range && fly.y <= y + range)
                {
                    // Count is read on every iteration, so appended flies are also tested in this
                    // same call.
                    flies[i] = Spawn();

                    // Adds a new random colored fly to the nest
                    // When a fly is killed
                    Add(Spawn());
                    
                    fire = true;
                }
            }
            // True when at least one fly was hit.
            return fire;
        }

        public void Draw()
        {
            for (int i = 0; i < flies.Count; i++)
            {
                Fly fly = (Fly)flies[i];
                // Dead flies are skipped inside Fly.Draw.
                fly.Draw();
            }
        }
    }
}

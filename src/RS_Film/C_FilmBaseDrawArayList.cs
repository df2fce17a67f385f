/*
 * Draws every element in order by casting each one to C_FilmBaseDraw and calling its draw; an
 * element of any other type makes the cast throw.
 */
namespace RS_Film
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public class C_FilmBaseDrawArayList : ArrayList
    {
        public void draw(Graphics g)
        {
            C_FilmBaseDraw item;
            int index = 0;
            while (index < this.Count)
            {
                item = (C_FilmBaseDraw) this[index];
                item.draw(g);
                index++;
            }
        }
    }
}

/*
 * Makes the base list create TcurveFilm instances through createObject.
 */
namespace RS_Film
{
    using BranoRia;

    public class List_TcurveFilm : C_BasicArrayList
    {
        public override object createObject() => 
            new TcurveFilm();
    }
}

/*
 * Holds the Register it was created for and does nothing more.
 */
namespace SeldeVo
{
    public class Register_F
    {
        private Register main;
        public Register_F(Register reg)
        {
            main = reg;
        }
    }
}

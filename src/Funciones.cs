/*
 * Converts decimal minutes and seconds to milliseconds, so 25 and 0 give 1500000.
 */
using System;

namespace Powmodoro
{
    public static class Funciones
    {
        public static int CalculoMilisegudos(decimal dMin, decimal dSeg)
        {
            return (Convert.ToInt32(dMin) * 60 * 1000) + (Convert.ToInt32(dSeg) * 1000);
        }
    }
}

namespace Powmodoro
{
    public static class Globales
    {
        /// <summary>
        /// True while a notice is on screen: Notificacion sets it when it shows one, and the notice
        /// clears it when it goes, so that only one shows at a time.
        /// </summary>
        public static bool bMostrandoNotificación = false;
    }
}

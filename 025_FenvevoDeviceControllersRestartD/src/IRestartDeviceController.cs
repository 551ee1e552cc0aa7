namespace Fenvevo.Device.Controllers.RestartDeviceController
{
   /// <summary>
   /// This is interface of restart device controll.
   /// </summary>
   public interface IRestartDeviceController
   {
      /// <summary>
      /// Restart device.
      /// </summary>
      void RestartDevice();

      /// <summary>
      /// Restart Network.
      /// </summary>
      void RestartNetwork();
   }
}

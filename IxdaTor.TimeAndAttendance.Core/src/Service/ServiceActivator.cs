/*
 * Keeps the one ServiceWorker of the process, initializing product features before the worker
 * starts.
 */
using Renci.SshNet.Security.Cryptography;
using IxdaTor.Util;
using ServiceType = System.ServiceProcess.ServiceType;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
    public static class ServiceActivator
    {
        public static ServiceWorker ServiceWorkerInstance { get; set; }

        public static void Start()
        {
            ProductFeature.Initialize(Product.ProductId, Product.Country);

            ServiceWorkerInstance = new ServiceWorker();
            ServiceWorkerInstance.Start();
        }

        public static void Stop()
        {
            // Stop without a prior Start fails here, since ServiceWorkerInstance is still null.
            ServiceWorkerInstance.Stop();
            ServiceWorkerInstance.Dispose();
            ServiceWorkerInstance = null;
        }
    }
}

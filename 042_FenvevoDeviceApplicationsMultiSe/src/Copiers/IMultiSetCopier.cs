/*
 * Declares the contract for a copier that takes its source as a device id or file name, a
 * destination model type with a list of destination devices or a destination file, and then runs
 * Copy to perform the transfer.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    public interface IMultiSetCopier
    {
        string Name { get; }

        string SourceFileFilter { get; }
        bool IsSupportedBySource { get; }
        bool IsSupportedAsSourceDevice(string deviceId);

        bool IsSupportedByDestination { get; }
        void ViewAndEdit();
        void SetSourceDevice(string deviceId);
        void SetSourceFile(string fileName);
        void SetDestinationType( string modelName );
        void ClearDestinationDevices();
        void AddDestinationDevice(string devieceId);
        void SetDestinationDevices(IEnumerable<string> deviceIds);
        void SetDestinationFile(string fileName);
        void Copy();
    }
}

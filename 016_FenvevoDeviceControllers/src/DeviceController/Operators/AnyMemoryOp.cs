using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Whether the device has a memory device of the given type at one of the given locations
	/// (kcprtMemoryDeviceLocation and kcprtMemoryDeviceType, see Memory): "Yes" or "No".
	/// </summary>
	public class AnyMemoryOp : OperatorImpl
	{
		private readonly int[] memoryLocation;
		private readonly int memoryType;

		public AnyMemoryOp(int propID, int[] memoryLocation, int memoryType)
		{
			this.propID = propID;
			this.memoryLocation = memoryLocation;
			this.memoryType = memoryType;
		}

		public override string[] GetAdaptorType()
		{
			return new string[] { "Snmp" };
		}

		public override RequestResult GetProperty(object idparam)
		{
			if (!IsValid()) return null;

			ContextData locations = Read("kcprtMemoryDeviceLocation", idparam);
			ErrorObject error = context.getError();
			if (error.Error) return new ErrorResult(error);
			ContextData types = Read("kcprtMemoryDeviceType", idparam);
			error = context.getError();
			if (error.Error) return new ErrorResult(error);

			for (int i = 0; i < locations.Count && i < types.Count; i++)
			{
				if (types.getIntegerAt(i) == memoryType && Array.IndexOf(memoryLocation, locations.getIntegerAt(i)) >= 0)
				{
					return new RequestResult("Yes");
				}
			}
			return new RequestResult("No");
		}

		private ContextData Read(string key, object idparam)
		{
			AdaptorMessage message = AdaptorMessage.create(adaptor);
			message.Key = key;
			message.setType(AdaptorMessage.GET);
			message.setParameter((Hashtable)idparam);
			return context.sendMessage(adaptor, target, message);
		}
	}

	/// <summary>Whether a hard disk, inner hard disk or SSD is installed (5011).</summary>
	public class HardDiskOp : AnyMemoryOp
	{
		/// <summary>Where a hard disk sits: hard disk, inner hard disk, SSD.</summary>
		internal static readonly int[] Locations = { (int)Memory.MemoryLocation.HardDisk, (int)Memory.MemoryLocation.InnerHardDisk, (int)Memory.MemoryLocation.SSD };

		public HardDiskOp() : base(5011, Locations, (int)Memory.MemoryType.STORAGE)
		{
		}
	}

	/// <summary>The total size of the hard disks, inner hard disks and SSDs (-1 without one).</summary>
	public class HardDiskTotalOp : AnyMemorySizeOp
	{
		public HardDiskTotalOp() : base(DeviceProperty.DEV_HARDDISKCAPACITY, "kcprtMemoryDeviceTotalSize", HardDiskOp.Locations, (int)Memory.MemoryType.STORAGE)
		{
		}
	}

	/// <summary>The total size of the SD card (-1 without one).</summary>
	public class SDCardTotalOp : AnyMemorySizeOp
	{
		public SDCardTotalOp() : base(DeviceProperty.DEV_SDCARDCAPACITY, "kcprtMemoryDeviceTotalSize", new int[] { (int)Memory.MemoryLocation.Sdcard }, (int)Memory.MemoryType.FLASH)
		{
		}
	}

	/// <summary>The used size of the SD card (-1 without one).</summary>
	public class SDCardUsedOp : AnyMemorySizeOp
	{
		public SDCardUsedOp() : base(5183, "kcprtMemoryDeviceUsedSize", new int[] { (int)Memory.MemoryLocation.Sdcard }, (int)Memory.MemoryType.FLASH)
		{
		}
	}
}

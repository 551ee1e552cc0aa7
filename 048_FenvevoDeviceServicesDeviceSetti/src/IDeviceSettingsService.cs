using System.Collections.Generic;
using Fenvevo.Device.Common.Entities;

namespace Fenvevo.Device.Services.DeviceSettings
{
	/// <summary>
	/// Connection state of a flow controller; NoConnection is 0, and the others follow in order as
	/// 1, 2 and 3.
	/// </summary>
	public enum FlowControllerConnectionStatus
	{
		NoConnection = 0,
		NotAvailable, //device doesn't support this controller;
		ReadOnlyAccess,
		FullAccess,
		LogonUnsuccessPost,
		LogonUnsuccessBasic
	}

	/// <summary>
	/// UISettings delegate.
	/// </summary>
	/// <param name="property">The property entity.</param>
	public delegate void UISettingsDelegate(PropertyEntity property);

	/// <summary>
	/// IPropertyController interface.
	/// </summary>
	public interface IPropertyController
	{
		/// <summary>
		/// Check if section valid.
		/// </summary>
		/// <param name="section">Section Entity.</param>
		/// <returns>Section entity.</returns>
		SectionEntity CheckSection(SectionEntity section);

		/// <summary>
		/// Load single property with base section information only.
		/// </summary>
		/// <param name="property">The property entity should be loaded.</param>
		void LoadSinglePropertyBaseOnly(PropertyEntity property);

		/// <summary>
		/// Shows whether loaded data has since been changed; callers can both read and reset it.
		/// </summary>
		bool isDataChanged { get; set; }

		/// <summary>
		/// Load single property.
		/// </summary>
		/// <param name="property">Property Entity.</param>
		void LoadSingleProperty(PropertyEntity property);

		/// <summary>
		/// Load section data
		/// </summary>
		/// <param name="section">Section Entity.</param>
		/// <param name="theLoadingListener">Load data listener.</param>
		void LoadDeviceData(SectionEntity section, IPropertyLoadingListener theLoadingListener);


		/// <summary>
		/// Save single property.
		/// </summary>
		/// <param name="property">Property Entity.</param>
		/// <returns>object.</returns>
		object SaveSingleProperty(PropertyEntity property);

		/// <summary>
		/// Save property array.
		/// </summary>
		/// <param name="properties">PropertyEntity List.</param>
		/// <returns>object list.</returns>
		List<object> SaveProperties(List<PropertyEntity> properties);

		/// <summary>
		/// Save section.
		/// </summary>
		/// <param name="section">Section Entity.</param>
		/// <returns>bool.</returns>
		bool SaveSection(SectionEntity section);

		/// <summary>
		/// Get device generation.
		/// </summary>
		/// <returns>DeviceGeneration.</returns>
		DeviceGeneration GetDeviceGeneration();

		/// <summary>
		/// Clear cache.
		/// </summary>
		void ClearCache();

		/// <summary>
		/// Operation locker.
		/// </summary>
		object OperationLocker { get; }

		/// <summary>
		/// Wake up.
		/// </summary>
		void WakeUp();
	}

	/// <summary>
	/// Loading listener.
	/// </summary>
	public interface IPropertyLoadingListener
	{
		/// <summary>
		/// Called per property, whereas the overload with no parameters marks the start of a whole
		/// load.
		/// </summary>
		void StartLoading(PropertyEntity thePropertyEntity);

		/// <summary>
		/// Start loading
		/// </summary>
		void StartLoading();

		/// <summary>
		/// Finish loading
		/// </summary>
		void FinishLoading();

		/// <summary>
		/// Per-property counterpart of FinishLoading(); one call is expected to match each
		/// StartLoading for the same property.
		/// </summary>
		void FinishLoading(PropertyEntity thePropertyEntity);
	}
}

/*
 * Registers default presentation options with the operation service for each of the listed
 * operation types, one configuration section per type. Each section is looked up by an id equal to
 * the operation's class name, and created and added to the main settings when it is absent.
 * RegisterOperationPresentationOptions therefore needs both the config service and the operation
 * service to be available from Services before it runs.
 */
using Engine;
using Engine.Configuration;
using Engine.Operations;
using Engine.ApplicationUpdate.Operations;

namespace UIControls.Operation.Options {
	internal static class OperationPresentationOptionsFactory {
		
		/// <summary>
		/// Returns the stored section for id; when none is found, creates one with that id and adds
		/// it to the main settings before returning it.
		/// </summary>
		private static OperationPresentationSection GetOperationPresentationOptions(string id) {
            IConfigService configService = Services.Get<IConfigService>();
			OperationPresentationSection section = configService.FindSection<OperationPresentationSection>(id);
			if (section == null) {
				section = new OperationPresentationSection(id);
                configService.MainSettings.AddConfigSection(section);
			}
			return section;
		}
		
		public static void RegisterOperationPresentationOptions() {
            IOperationService operationService = Services.Get<IOperationService>();
			operationService.AddDefaultOptionsFor<CopyOperation>(GetOperationPresentationOptions("CopyOperation"));
			operationService.AddDefaultOptionsFor<MoveOperation>(GetOperationPresentationOptions("MoveOperation"));
			operationService.AddDefaultOptionsFor<DeleteOperation>(GetOperationPresentationOptions("DeleteOperation"));
			operationService.AddDefaultOptionsFor<ConvertOperation>(GetOperationPresentationOptions("ConvertOperation"));
			operationService.AddDefaultOptionsFor<ItemCreatorOperation>(GetOperationPresentationOptions("ItemCreatorOperation"));
			// A rename shows its progress form only when it waits for the user's answer.
			OperationPresentationSection renameSection = GetOperationPresentationOptions("RenameOperation");
			// Because this is set after the lookup, each call replaces whatever value the stored
			// section held.
			renameSection.DisplayOperationProgressFormByDefault = false;
			operationService.AddDefaultOptionsFor<RenameOperation>(renameSection);

			operationService.AddDefaultOptionsFor<FolderSizeCalculatorOperation>(GetOperationPresentationOptions("FolderSizeCalculatorOperation"));
			operationService.AddDefaultOptionsFor<FolderLoadOperation>(GetOperationPresentationOptions("FolderLoadOperation"));
			operationService.AddDefaultOptionsFor<BareViewLoadOperation>(GetOperationPresentationOptions("BareViewLoadOperation"));
			operationService.AddDefaultOptionsFor<Engine.Operations.SingleItem.AdHocOperation>(GetOperationPresentationOptions("AdHocOperation"));

			operationService.AddDefaultOptionsFor<CheckUpdateOperation>(GetOperationPresentationOptions("CheckUpdateOperation"));
			operationService.AddDefaultOptionsFor<DownloadUpdateOperation>(GetOperationPresentationOptions("DownloadUpdateOperation"));
		}
		
	}
}

/*
 * Prepares the dialog for a configuration folder under a device, taking the device type from the
 * parent node. For a new folder, the symbolic and display names are chosen by that type. When an
 * existing folder is edited, its names are not set here.
 */
using Point;
using FendeNor.Models.Nodes;
using System;

namespace FendeNor.ViewModels.NodeMakingViewModels
{
    public class ConfigurationMakingViewModel : NodeMakingViewModel
    {
        private readonly DeviceType _deviceType;

        public ConfigurationMakingViewModel(IWindowService windowService,
            DeviceNode parent,
            ParametersFolderNode nodeToEdit = null)
            : base(windowService, parent, nodeToEdit)
        {
            _deviceType = parent.DeviceType;
            if (nodeToEdit == null)
            {
                // Only three device types have names here. Any other type makes the constructor
                // throw ArgumentException when no node is being edited.
                switch (_deviceType)
                {
                    case DeviceType.BaseStation_R1_D:
                        {
                            SymbolicName = "BaseStation_R1_D_Configuration";
                            DisplayName = "Конфигурация базовой станции R1-Д";
                            break;
                        }
                    case DeviceType.BaseStation_R1_D_1_27v:
                        {
                            SymbolicName = "BaseStation_R1_D_1_27_Configuration";
                            DisplayName = "Конфигурация базовой станции R1-Д версии 1.27";
                            break;
                        }
                    case DeviceType.Pi001M:
                        {
                            SymbolicName = "Pi001M_Configuration";
                            DisplayName = "Конфигурация ПИ-001М";
                            break;
                        }
                    default:
                        throw new ArgumentException();
                }
            }
        }
    }
}

/*
 * Defines the Request message that protobuf-net reads from and writes to the protocol-buffer wire
 * format. It is a flat envelope with one optional nested message member for each kind of request,
 * and each member is bound to a fixed field number. A sender sets the members it needs and
 * serializes the whole object; a receiver deserializes it and inspects which members came back
 * non-null. Null members are not written, and on reading, a member whose field number is absent
 * stays null. The class does not limit how many members are set at once, and field numbers it does
 * not declare are kept in an extension object so that they survive a read followed by a write.
 */
namespace GALVONIA.Devices.OM7.SCA.proto {
    using global::System;
    using global::System.IO;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    /// <summary>
    /// The contract name is the message name protobuf-net uses when it describes the type as a
    /// schema. It never appears in the binary encoding, which identifies members only by field
    /// number. Serializable separately marks the type for the .NET runtime serializers, independent
    /// of the protobuf attributes.
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Request")]
    internal class Request : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Backing field for field number 1. Null is the state meaning "absent", and the
        /// initializer matches the DefaultValue(null) on the property, so a new Request starts with
        /// nothing to write.
        /// </summary>
        private GetDeviceInfoRequest _get_device_info_request = null;

        /// <summary>
        /// A nested message is written with wire type 2, so field number 1 gets the key (1 &lt;&lt;
        /// 3) | 2 = 10, the single byte 0x0A, followed by a length and the nested bytes. If the
        /// assigned object writes no fields of its own, the member still costs two bytes, 0x0A
        /// 0x00, and the reader gets a non-null empty object rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"get_device_info_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetDeviceInfoRequest get_device_info_request {
            get { return _get_device_info_request; }
            set { _get_device_info_request = value; }
        }

        /// <summary>
        /// Backing field for field number 10; like every field in this class it starts null and is
        /// written only once something non-null is assigned.
        /// </summary>
        private InstallFirmwareRequest _install_firmware_request = null;

        /// <summary>
        /// Field number 10 gives the key (10 &lt;&lt; 3) | 2 = 82, the byte 0x52. Numbers 2 through
        /// 9 are not declared here, so if such fields arrive on the wire they go to the extension
        /// object instead of to a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"install_firmware_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InstallFirmwareRequest install_firmware_request {
            get { return _install_firmware_request; }
            set { _install_firmware_request = value; }
        }

        private SendFileRequest _send_file_request = null;

        /// <summary>
        /// Field number 11 gives the key (11 &lt;&lt; 3) | 2 = 90, the byte 0x5A. A key stays one
        /// byte only while the field number is at most 15, because (15 &lt;&lt; 3) | 2 = 122 is the
        /// largest such value below 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"send_file_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SendFileRequest send_file_request {
            get { return _send_file_request; }
            set { _send_file_request = value; }
        }

        /// <summary>
        /// Backing field for the member with the highest field number in the class, 112, even
        /// though it sits fourth in source order.
        /// </summary>
        private GetFileRequest _get_file_request = null;

        /// <summary>
        /// When writing, protobuf-net orders members by field number, so field 112 is emitted after
        /// field 111, not after field 11. Its key (112 &lt;&lt; 3) | 2 = 898 needs a two-byte
        /// varint. The low seven bits, 2, plus the continuation bit give 0x82, and 898 &gt;&gt; 7 =
        /// 7 gives 0x07. Moving the property in the file changes nothing on the wire; changing the
        /// number does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name = @"get_file_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFileRequest get_file_request {
            get { return _get_file_request; }
            set { _get_file_request = value; }
        }

        private SetEmulationMenuCardRequest _set_emulation_menu_card_request = null;

        /// <summary>
        /// Field 19 is the first member in number order whose key takes two bytes. The key is (19
        /// &lt;&lt; 3) | 2 = 154. Its low seven bits are 26, sent as 0x9A with the continuation
        /// bit, and 154 &gt;&gt; 7 = 1 follows as 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"set_emulation_menu_card_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetEmulationMenuCardRequest set_emulation_menu_card_request {
            get { return _set_emulation_menu_card_request; }
            set { _set_emulation_menu_card_request = value; }
        }

        private SetEmulationBeltprinterImageRequest _set_emulation_beltprinter_image_request = null;

        /// <summary>
        /// Field 20 follows 19 directly, while 12 through 18 and 21 through 22 are unused in this
        /// class. A new member must take a number no member here already uses, because two members
        /// sharing a number would be indistinguishable on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"set_emulation_beltprinter_image_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetEmulationBeltprinterImageRequest set_emulation_beltprinter_image_request {
            get { return _set_emulation_beltprinter_image_request; }
            set { _set_emulation_beltprinter_image_request = value; }
        }

        private SetDeviceNameRequest _set_device_name_request = null;

        /// <summary>
        /// Field 23 is the last number before the jump to 50. Numbers 24 through 49 are not
        /// declared, so when reading a Request they are treated as unknown and kept only in the
        /// extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"set_device_name_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetDeviceNameRequest set_device_name_request {
            get { return _set_device_name_request; }
            set { _set_device_name_request = value; }
        }

        private StageAppRequest _stage_app_request = null;

        /// <summary>
        /// Field 50 opens an unbroken run, 50 through 83, in which each number maps to exactly one
        /// property below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"stage_app_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StageAppRequest stage_app_request {
            get { return _stage_app_request; }
            set { _stage_app_request = value; }
        }

        private InstallAppRequest _install_app_request = null;

        /// <summary>
        /// DataFormat.Default on a class-typed member means the nested object is written as its own
        /// protobuf message behind a varint length prefix. A nested body of 100 bytes is prefixed
        /// by the single byte 0x64, and one of 200 bytes by 0xC8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"install_app_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InstallAppRequest install_app_request {
            get { return _install_app_request; }
            set { _install_app_request = value; }
        }

        private UninstallAppRequest _uninstall_app_request = null;

        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"uninstall_app_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UninstallAppRequest uninstall_app_request {
            get { return _uninstall_app_request; }
            set { _uninstall_app_request = value; }
        }

        private GetInstalledAppsListRequest _get_installed_apps_list_request = null;

        /// <summary>
        /// IsRequired = false means protobuf-net does not demand this field when reading and does
        /// not write it while it is null. The key for field 53 is (53 &lt;&lt; 3) | 2 = 426, sent
        /// as 0xAA 0x03. A Request with only this member set, holding an object that writes
        /// nothing, therefore serializes to the three bytes 0xAA 0x03 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"get_installed_apps_list_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetInstalledAppsListRequest get_installed_apps_list_request {
            get { return _get_installed_apps_list_request; }
            set { _get_installed_apps_list_request = value; }
        }

        private GetLoggingStatusRequest _get_logging_status_request = null;

        /// <summary>
        /// DefaultValue(null) tells protobuf-net which value means "not set". For a reference
        /// member this agrees with null already being skipped, so keep the attribute and the null
        /// initializer consistent when editing a member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"get_logging_status_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetLoggingStatusRequest get_logging_status_request {
            get { return _get_logging_status_request; }
            set { _get_logging_status_request = value; }
        }

        private SetLoggingStatusRequest _set_logging_status_request = null;

        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"set_logging_status_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetLoggingStatusRequest set_logging_status_request {
            get { return _set_logging_status_request; }
            set { _set_logging_status_request = value; }
        }

        private UploadLogFilesRequest _upload_log_files_request = null;

        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"upload_log_files_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UploadLogFilesRequest upload_log_files_request {
            get { return _upload_log_files_request; }
            set { _upload_log_files_request = value; }
        }

        private SetHostConfigurationRequest _set_host_configuration_request = null;

        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"set_host_configuration_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetHostConfigurationRequest set_host_configuration_request {
            get { return _set_host_configuration_request; }
            set { _set_host_configuration_request = value; }
        }

        private GetSystemLoadRequest _get_system_load_request = null;

        /// <summary>
        /// If field 58 appears twice in one encoded Request, protobuf merge rules for nested
        /// messages apply. The second occurrence is merged into the object read from the first
        /// instead of replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"get_system_load_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetSystemLoadRequest get_system_load_request {
            get { return _get_system_load_request; }
            set { _get_system_load_request = value; }
        }

        private StartAppRequest _start_app_request = null;

        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"start_app_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StartAppRequest start_app_request {
            get { return _start_app_request; }
            set { _start_app_request = value; }
        }

        private GetFrequencyListRequest _get_frequency_list_request = null;

        /// <summary>
        /// The class puts no limit on how many members are set at the same time. Every non-null
        /// member is written in one encoding, in field-number order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"get_frequency_list_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFrequencyListRequest get_frequency_list_request {
            get { return _get_frequency_list_request; }
            set { _get_frequency_list_request = value; }
        }

        private SetFrequencyListRequest _set_frequency_list_request = null;

        /// <summary>
        /// When reading, fields may arrive in any order, because protobuf-net assigns each one by
        /// its number. A sender that writes 61 before 60 still fills both properties.
        /// </summary>
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"set_frequency_list_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetFrequencyListRequest set_frequency_list_request {
            get { return _set_frequency_list_request; }
            set { _set_frequency_list_request = value; }
        }

        private GetLauncherPackagenameRequest _get_launcher_packagename_request = null;

        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"get_launcher_packagename_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetLauncherPackagenameRequest get_launcher_packagename_request {
            get { return _get_launcher_packagename_request; }
            set { _get_launcher_packagename_request = value; }
        }

        private SetLauncherPackagenameRequest _set_launcher_packagename_request = null;

        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"set_launcher_packagename_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetLauncherPackagenameRequest set_launcher_packagename_request {
            get { return _set_launcher_packagename_request; }
            set { _set_launcher_packagename_request = value; }
        }

        private SetCredentialsRequest _set_credentials_request = null;

        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = @"set_credentials_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetCredentialsRequest set_credentials_request {
            get { return _set_credentials_request; }
            set { _set_credentials_request = value; }
        }

        private TakeScreenshotRequest _take_screenshot_request = null;

        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"take_screenshot_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeScreenshotRequest take_screenshot_request {
            get { return _take_screenshot_request; }
            set { _take_screenshot_request = value; }
        }

        private UploadScreenshotsRequest _upload_screenshots_request = null;

        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"upload_screenshots_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UploadScreenshotsRequest upload_screenshots_request {
            get { return _upload_screenshots_request; }
            set { _upload_screenshots_request = value; }
        }

        private GetInstalledKeysRequest _get_installed_keys_request = null;

        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"get_installed_keys_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetInstalledKeysRequest get_installed_keys_request {
            get { return _get_installed_keys_request; }
            set { _get_installed_keys_request = value; }
        }

        private UpdateRadioRequest _update_radio_request = null;

        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"update_radio_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateRadioRequest update_radio_request {
            get { return _update_radio_request; }
            set { _update_radio_request = value; }
        }

        private ShowScreenRequest _show_screen_request = null;

        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"show_screen_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShowScreenRequest show_screen_request {
            get { return _show_screen_request; }
            set { _show_screen_request = value; }
        }

        private GetInstallStatusRequest _get_install_status_request = null;

        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"get_install_status_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetInstallStatusRequest get_install_status_request {
            get { return _get_install_status_request; }
            set { _get_install_status_request = value; }
        }

        private GetCradleInfoRequest _get_cradle_info_request = null;

        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"get_cradle_info_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetCradleInfoRequest get_cradle_info_request {
            get { return _get_cradle_info_request; }
            set { _get_cradle_info_request = value; }
        }

        private SetCradleInfoRequest _set_cradle_info_request = null;

        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"set_cradle_info_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetCradleInfoRequest set_cradle_info_request {
            get { return _set_cradle_info_request; }
            set { _set_cradle_info_request = value; }
        }

        private SendGenericRequest _send_generic_request = null;

        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"send_generic_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SendGenericRequest send_generic_request {
            get { return _send_generic_request; }
            set { _send_generic_request = value; }
        }

        private GetMacAddressesRequest _get_mac_addresses_request = null;

        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"get_mac_addresses_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMacAddressesRequest get_mac_addresses_request {
            get { return _get_mac_addresses_request; }
            set { _get_mac_addresses_request = value; }
        }

        private FactoryResetRequest _factory_reset_request = null;

        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"factory_reset_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FactoryResetRequest factory_reset_request {
            get { return _factory_reset_request; }
            set { _factory_reset_request = value; }
        }

        private GetCurrentRadioModeRequest _get_current_radio_mode_request = null;

        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"get_current_radio_mode_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetCurrentRadioModeRequest get_current_radio_mode_request {
            get { return _get_current_radio_mode_request; }
            set { _get_current_radio_mode_request = value; }
        }

        private SetDateTimeRequest _set_date_time_request = null;

        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"set_date_time_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetDateTimeRequest set_date_time_request {
            get { return _set_date_time_request; }
            set { _set_date_time_request = value; }
        }

        private GetClassicDeviceInformationRequest _get_classic_device_information_request = null;

        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"get_classic_device_information_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetClassicDeviceInformationRequest get_classic_device_information_request {
            get { return _get_classic_device_information_request; }
            set { _get_classic_device_information_request = value; }
        }

        private StopAppRequest _stop_app_request = null;

        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"stop_app_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StopAppRequest stop_app_request {
            get { return _stop_app_request; }
            set { _stop_app_request = value; }
        }

        private GetPairedBtSppDevicesRequest _get_paired_bt_spp_devices_request = null;

        /// <summary>
        /// Field 80 gives the key (80 &lt;&lt; 3) | 2 = 642. Its low seven bits, 2, become 0x82
        /// with the continuation bit, and 642 &gt;&gt; 7 = 5 follows, so the key is 0x82 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"get_paired_bt_spp_devices_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetPairedBtSppDevicesRequest get_paired_bt_spp_devices_request {
            get { return _get_paired_bt_spp_devices_request; }
            set { _get_paired_bt_spp_devices_request = value; }
        }

        private ConnectBtSppRequest _connect_bt_spp_request = null;

        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"connect_bt_spp_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ConnectBtSppRequest connect_bt_spp_request {
            get { return _connect_bt_spp_request; }
            set { _connect_bt_spp_request = value; }
        }

        private SendBtSppDataRequest _send_bt_spp_data_request = null;

        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"send_bt_spp_data_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SendBtSppDataRequest send_bt_spp_data_request {
            get { return _send_bt_spp_data_request; }
            set { _send_bt_spp_data_request = value; }
        }

        private DisconnectBtSppRequest _disconnect_bt_spp_request = null;

        /// <summary>
        /// Field 83 ends the run that began at 50. Numbers 84 to 89 are unused, so the next member
        /// jumps to 90.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"disconnect_bt_spp_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DisconnectBtSppRequest disconnect_bt_spp_request {
            get { return _disconnect_bt_spp_request; }
            set { _disconnect_bt_spp_request = value; }
        }

        private RebootHandheldRequest _reboot_handheld_request = null;

        /// <summary>
        /// Field 90 starts the second run, 90 through 111 with no gaps, and field 112, declared
        /// near the top of the class, continues it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"reboot_handheld_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RebootHandheldRequest reboot_handheld_request {
            get { return _reboot_handheld_request; }
            set { _reboot_handheld_request = value; }
        }

        private GetApiLevelRequest _get_api_level_request = null;

        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"get_api_level_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetApiLevelRequest get_api_level_request {
            get { return _get_api_level_request; }
            set { _get_api_level_request = value; }
        }

        private SetCommModeRequest _set_comm_mode_request = null;

        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"set_comm_mode_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetCommModeRequest set_comm_mode_request {
            get { return _set_comm_mode_request; }
            set { _set_comm_mode_request = value; }
        }

        private SetMaxEmulationCodepageRequest _set_max_emulation_codepage_request = null;

        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = @"set_max_emulation_codepage_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetMaxEmulationCodepageRequest set_max_emulation_codepage_request {
            get { return _set_max_emulation_codepage_request; }
            set { _set_max_emulation_codepage_request = value; }
        }

        private StartMsrSessionRequest _start_msr_session_request = null;

        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = @"start_msr_session_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StartMsrSessionRequest start_msr_session_request {
            get { return _start_msr_session_request; }
            set { _start_msr_session_request = value; }
        }

        private StartMsrAuthRequest _start_msr_auth_request = null;

        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"start_msr_auth_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StartMsrAuthRequest start_msr_auth_request {
            get { return _start_msr_auth_request; }
            set { _start_msr_auth_request = value; }
        }

        private StartHostAuthRequest _start_host_auth_request = null;

        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name = @"start_host_auth_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StartHostAuthRequest start_host_auth_request {
            get { return _start_host_auth_request; }
            set { _start_host_auth_request = value; }
        }

        private StartMsrReadRequest _start_msr_read_request = null;

        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name = @"start_msr_read_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StartMsrReadRequest start_msr_read_request {
            get { return _start_msr_read_request; }
            set { _start_msr_read_request = value; }
        }

        private CancelMsrSessionRequest _cancel_msr_session_request = null;

        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name = @"cancel_msr_session_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CancelMsrSessionRequest cancel_msr_session_request {
            get { return _cancel_msr_session_request; }
            set { _cancel_msr_session_request = value; }
        }

        private GetNetworkConfigRequest _get_network_config_request = null;

        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name = @"get_network_config_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetNetworkConfigRequest get_network_config_request {
            get { return _get_network_config_request; }
            set { _get_network_config_request = value; }
        }

        private GetLightSensorRequest _get_light_sensor_request = null;

        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"get_light_sensor_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetLightSensorRequest get_light_sensor_request {
            get { return _get_light_sensor_request; }
            set { _get_light_sensor_request = value; }
        }

        private SetRadioBandRequest _set_radio_band_request = null;

        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"set_radio_band_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetRadioBandRequest set_radio_band_request {
            get { return _set_radio_band_request; }
            set { _set_radio_band_request = value; }
        }

        private CreateDirectoryRequest _create_directory_request = null;

        /// <summary>
        /// The Name strings match the property names but are independent of them. Renaming the C#
        /// property while keeping the field number leaves the binary format unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"create_directory_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CreateDirectoryRequest create_directory_request {
            get { return _create_directory_request; }
            set { _create_directory_request = value; }
        }

        private RemoveDirectoryOrFileRequest _remove_directory_or_file_request = null;

        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = @"remove_directory_or_file_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RemoveDirectoryOrFileRequest remove_directory_or_file_request {
            get { return _remove_directory_or_file_request; }
            set { _remove_directory_or_file_request = value; }
        }

        private ListDirectoryOrFileRequest _list_directory_or_file_request = null;

        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = @"list_directory_or_file_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ListDirectoryOrFileRequest list_directory_or_file_request {
            get { return _list_directory_or_file_request; }
            set { _list_directory_or_file_request = value; }
        }

        private GetRadioBandRequest _get_radio_band_request = null;

        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = @"get_radio_band_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetRadioBandRequest get_radio_band_request {
            get { return _get_radio_band_request; }
            set { _get_radio_band_request = value; }
        }

        private ZipRequest _zip_request = null;

        /// <summary>
        /// The sizes of set members simply add up. A Request holding empty objects in field 1 and
        /// field 10 encodes as 0x0A 0x00 0x52 0x00, four bytes, and one with nothing set encodes as
        /// zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name = @"zip_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZipRequest zip_request {
            get { return _zip_request; }
            set { _zip_request = value; }
        }

        private GetRunningApplicationsRequest _get_running_applications_request = null;

        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name = @"get_running_applications_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetRunningApplicationsRequest get_running_applications_request {
            get { return _get_running_applications_request; }
            set { _get_running_applications_request = value; }
        }

        private SetWiFiConfigurationRequest _set_wifi_configuration_request = null;

        /// <summary>
        /// The Name string uses lowercase wifi while the type uses WiFi. Only the field number 108
        /// matters for the binary encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name = @"set_wifi_configuration_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetWiFiConfigurationRequest set_wifi_configuration_request {
            get { return _set_wifi_configuration_request; }
            set { _set_wifi_configuration_request = value; }
        }

        private GetDeviceStatusRequest _get_device_status_request = null;

        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name = @"get_device_status_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetDeviceStatusRequest get_device_status_request {
            get { return _get_device_status_request; }
            set { _get_device_status_request = value; }
        }

        private GetWiFiConfigurationRequest _get_wifi_configuration_request = null;

        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name = @"get_wifi_configuration_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetWiFiConfigurationRequest get_wifi_configuration_request {
            get { return _get_wifi_configuration_request; }
            set { _get_wifi_configuration_request = value; }
        }

        private GetHostConfigurationRequest _get_host_configuration_request = null;

        /// <summary>
        /// Field 111 closes the run that begins at 90. Any new field number up to 2047 would still
        /// take a two-byte key, since (2047 &lt;&lt; 3) | 2 = 16378 is below 16384.
        /// </summary>
        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name = @"get_host_configuration_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetHostConfigurationRequest get_host_configuration_request {
            get { return _get_host_configuration_request; }
            set { _get_host_configuration_request = value; }
        }

        /// <summary>
        /// Holds fields read from the wire whose numbers match no property here, for example a
        /// field 2 or 30. protobuf-net stores them while deserializing and writes them back when
        /// serializing, so a Request that is read and written again keeps them. The field stays
        /// null until an unknown field is read or a caller asks for it with createIfMissing set to
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. The field is passed by ref so that Extensible.GetExtensionObject
        /// can create and store a new extension when createIfMissing is true. With false it returns
        /// the current value, which may be null, without allocating.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

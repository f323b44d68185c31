/*
 * Defines protobuf-net message contracts for a device command protocol: a Response envelope with
 * one optional slot per reply kind, an empty GetDeviceInfoRequest, and the GetDeviceInfoResponse
 * payload that fills one of those slots. protobuf-net reads the ProtoContract and ProtoMember
 * attributes to map each property to a wire field number. The numbers, not the property names or
 * the declaration order, fix the byte format shared with the other end. Deserializing a Response
 * sets only the properties whose field numbers appear in the input, and the rest keep their null
 * defaults. Each class holds an extension object, so fields it does not declare are kept through a
 * read-then-write round trip.
 */
namespace GALVONIA.Devices.OM7.SCA.proto {
  using global::System;
  using global::System.Collections;
  using global::System.Collections.Generic;
  using global::System.Text;
  using global::System.ComponentModel;
  using global::ProtoBuf;
  
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Response")]
  internal partial class Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net needs a public parameterless constructor to create the instance before it fills
    /// fields during deserialization. It leaves every reply slot null. The class is partial, so
    /// other parts may add members to this same type without touching this one.
    /// </summary>
    public Response() {}
    
    /// <summary>
    /// Backing field for tag 1, where null means absent. Because IsRequired is false and
    /// DefaultValue is null, a null value is skipped on write. A non-null object is still written
    /// even when all of its own fields are at their defaults, as key 0x0A then length 0x00, so a
    /// present but empty reply can be told apart from no reply.
    /// </summary>
    private GALVONIA.Devices.OM7.SCA.proto.GetDeviceInfoResponse _get_device_info_response;
    /// <summary>
    /// Field numbers 1 to 15 fit a one-byte key. For this length-delimited sub-message the key is
    /// 1*8+2 = 10, sent as 0x0A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"get_device_info_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetDeviceInfoResponse get_device_info_response {
      get { return _get_device_info_response; }
      set { _get_device_info_response = value; }
    }
    /// <summary>
    /// The setter stores the reference it is given, so a caller that keeps the object and changes
    /// it later also changes what this Response serializes.
    /// </summary>
    private GALVONIA.Devices.OM7.SCA.proto.InstallFirmwareResponse _install_firmware_response;
    /// <summary>
    /// Tag 10 gives the key 10*8+2 = 82 = 0x52, still one byte. Tags 2 to 9 are not declared here,
    /// so any such fields in the input go to the extension object instead of a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"install_firmware_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.InstallFirmwareResponse install_firmware_response {
      get { return _install_firmware_response; }
      set { _install_firmware_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SendFileResponse _send_file_response;
    /// <summary>
    /// Tag 11 gives the key 11*8+2 = 90 = 0x5A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"send_file_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SendFileResponse send_file_response {
      get { return _send_file_response; }
      set { _send_file_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetEmulationMenuCardResponse _set_emulation_menu_card_response;
    /// <summary>
    /// Tag 19 is above 15, so its key takes two varint bytes. 19*8+2 = 154 is sent as 0x9A 0x01:
    /// the low seven bits (26) with the continuation bit set, then 1. Tags 12 to 18 are not
    /// declared.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"set_emulation_menu_card_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetEmulationMenuCardResponse set_emulation_menu_card_response {
      get { return _set_emulation_menu_card_response; }
      set { _set_emulation_menu_card_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetEmulationBeltprinterImageResponse _set_emulation_beltprinter_image_response;
    /// <summary>
    /// Tag 20 gives the key 162, sent as 0xA2 0x01. A present but empty sub-message here costs
    /// three bytes, 0xA2 0x01 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"set_emulation_beltprinter_image_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetEmulationBeltprinterImageResponse set_emulation_beltprinter_image_response {
      get { return _set_emulation_beltprinter_image_response; }
      set { _set_emulation_beltprinter_image_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetDeviceNameResponse _set_device_name_response;
    /// <summary>
    /// Tag 23, after a gap at 21 and 22. Data arriving under those numbers lands in the extension
    /// object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"set_device_name_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetDeviceNameResponse set_device_name_response {
      get { return _set_device_name_response; }
      set { _set_device_name_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.StageAppResponse _stage_app_response;
    /// <summary>
    /// Tag 50 gives the key 402, sent as 0x92 0x03. The undeclared range 24 to 49 is the widest gap
    /// in this envelope.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"stage_app_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.StageAppResponse stage_app_response {
      get { return _stage_app_response; }
      set { _stage_app_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.InstallAppResponse _install_app_response;
    /// <summary>
    /// If the input carries tag 51 more than once, protobuf merge rules fold the later sub-message
    /// into the earlier one instead of replacing it. Its key is 410, sent as 0x9A 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"install_app_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.InstallAppResponse install_app_response {
      get { return _install_app_response; }
      set { _install_app_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.UninstallAppResponse _uninstall_app_response;
    /// <summary>
    /// Deserializing into a Response that already has this slot set merges into the existing object
    /// instead of creating a fresh one. Clear it first if a clean read is wanted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"uninstall_app_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.UninstallAppResponse uninstall_app_response {
      get { return _uninstall_app_response; }
      set { _uninstall_app_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetInstalledAppsListResponse _get_installed_apps_list_response;
    /// <summary>
    /// Nothing in this class stops several reply slots from being set at once. Each non-null slot
    /// is written under its own tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"get_installed_apps_list_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetInstalledAppsListResponse get_installed_apps_list_response {
      get { return _get_installed_apps_list_response; }
      set { _get_installed_apps_list_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetLoggingStatusResponse _get_logging_status_response;
    /// <summary>
    /// Tag 54 sits among consecutive numbers 50 to 83, so adding a new reply there needs an unused
    /// number. Reusing one breaks peers that still read it under the old meaning.
    /// </summary>
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"get_logging_status_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetLoggingStatusResponse get_logging_status_response {
      get { return _get_logging_status_response; }
      set { _get_logging_status_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetLoggingStatusResponse _set_logging_status_response;
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"set_logging_status_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetLoggingStatusResponse set_logging_status_response {
      get { return _set_logging_status_response; }
      set { _set_logging_status_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.UploadLogFilesResponse _upload_log_files_response;
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"upload_log_files_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.UploadLogFilesResponse upload_log_files_response {
      get { return _upload_log_files_response; }
      set { _upload_log_files_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetHostConfigurationResponse _set_host_configuration_response;
    /// <summary>
    /// Tag 57 gives the key 57*8+2 = 458, sent as 0xCA 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"set_host_configuration_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetHostConfigurationResponse set_host_configuration_response {
      get { return _set_host_configuration_response; }
      set { _set_host_configuration_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetSystemLoadResponse _get_system_load_response;
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"get_system_load_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetSystemLoadResponse get_system_load_response {
      get { return _get_system_load_response; }
      set { _get_system_load_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.StartAppResponse _start_app_response;
    /// <summary>
    /// The getter returns the live backing object, not a copy, so editing the returned reply edits
    /// this envelope.
    /// </summary>
    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"start_app_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.StartAppResponse start_app_response {
      get { return _start_app_response; }
      set { _start_app_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetFrequencyListResponse _get_frequency_list_response;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"get_frequency_list_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetFrequencyListResponse get_frequency_list_response {
      get { return _get_frequency_list_response; }
      set { _get_frequency_list_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetFrequencyListResponse _set_frequency_list_response;
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"set_frequency_list_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetFrequencyListResponse set_frequency_list_response {
      get { return _set_frequency_list_response; }
      set { _set_frequency_list_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetLauncherPackagenameResponse _get_launcher_packagename_response;
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"get_launcher_packagename_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetLauncherPackagenameResponse get_launcher_packagename_response {
      get { return _get_launcher_packagename_response; }
      set { _get_launcher_packagename_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetLauncherPackagenameResponse _set_launcher_packagename_response;
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"set_launcher_packagename_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetLauncherPackagenameResponse set_launcher_packagename_response {
      get { return _set_launcher_packagename_response; }
      set { _set_launcher_packagename_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetCredentialsResponse _set_credentials_response;
    /// <summary>
    /// Tag 64 gives the key 514. 514 mod 128 = 2 becomes 0x82 with the continuation bit, then
    /// 514&gt;&gt;7 = 4 becomes 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"set_credentials_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetCredentialsResponse set_credentials_response {
      get { return _set_credentials_response; }
      set { _set_credentials_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.TakeScreenshotResponse _take_screenshot_response;
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"take_screenshot_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.TakeScreenshotResponse take_screenshot_response {
      get { return _take_screenshot_response; }
      set { _take_screenshot_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.UploadScreenshotsResponse _upload_screenshots_response;
    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"upload_screenshots_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.UploadScreenshotsResponse upload_screenshots_response {
      get { return _upload_screenshots_response; }
      set { _upload_screenshots_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetInstalledKeysResponse _get_installed_keys_response;
    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"get_installed_keys_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetInstalledKeysResponse get_installed_keys_response {
      get { return _get_installed_keys_response; }
      set { _get_installed_keys_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.UpdateRadioResponse _update_radio_response;
    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"update_radio_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.UpdateRadioResponse update_radio_response {
      get { return _update_radio_response; }
      set { _update_radio_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.ShowScreenResponse _show_screen_response;
    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"show_screen_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.ShowScreenResponse show_screen_response {
      get { return _show_screen_response; }
      set { _show_screen_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetInstallStatusResponse _get_install_status_response;
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"get_install_status_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetInstallStatusResponse get_install_status_response {
      get { return _get_install_status_response; }
      set { _get_install_status_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetCradleInfoResponse _get_cradle_info_response;
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"get_cradle_info_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetCradleInfoResponse get_cradle_info_response {
      get { return _get_cradle_info_response; }
      set { _get_cradle_info_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetCradleInfoResponse _set_cradle_info_response;
    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"set_cradle_info_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetCradleInfoResponse set_cradle_info_response {
      get { return _set_cradle_info_response; }
      set { _set_cradle_info_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SendGenericResponse _send_generic_response;
    /// <summary>
    /// Tag 73 gives the key 586, sent as 0xCA 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"send_generic_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SendGenericResponse send_generic_response {
      get { return _send_generic_response; }
      set { _send_generic_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetMacAddressesResponse _get_mac_addresses_response;
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"get_mac_addresses_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetMacAddressesResponse get_mac_addresses_response {
      get { return _get_mac_addresses_response; }
      set { _get_mac_addresses_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.FactoryResetResponse _factory_reset_response;
    /// <summary>
    /// Tag 75 gives the key 602, sent as 0xDA 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"factory_reset_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.FactoryResetResponse factory_reset_response {
      get { return _factory_reset_response; }
      set { _factory_reset_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetCurrentRadioModeResponse _get_current_radio_mode_response;
    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"get_current_radio_mode_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetCurrentRadioModeResponse get_current_radio_mode_response {
      get { return _get_current_radio_mode_response; }
      set { _get_current_radio_mode_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetDateTimeResponse _set_date_time_response;
    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"set_date_time_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetDateTimeResponse set_date_time_response {
      get { return _set_date_time_response; }
      set { _set_date_time_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetClassicDeviceInformationResponse _get_classic_device_information_response;
    [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"get_classic_device_information_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetClassicDeviceInformationResponse get_classic_device_information_response {
      get { return _get_classic_device_information_response; }
      set { _get_classic_device_information_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.StopAppResponse _stop_app_response;
    [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"stop_app_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.StopAppResponse stop_app_response {
      get { return _stop_app_response; }
      set { _stop_app_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetPairedBtSppDevicesResponse _get_paired_bt_spp_devices_response;
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"get_paired_bt_spp_devices_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetPairedBtSppDevicesResponse get_paired_bt_spp_devices_response {
      get { return _get_paired_bt_spp_devices_response; }
      set { _get_paired_bt_spp_devices_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.ConnectBtSppResponse _connect_bt_spp_response;
    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"connect_bt_spp_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.ConnectBtSppResponse connect_bt_spp_response {
      get { return _connect_bt_spp_response; }
      set { _connect_bt_spp_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SendBtSppDataResponse _send_bt_spp_data_response;
    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"send_bt_spp_data_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SendBtSppDataResponse send_bt_spp_data_response {
      get { return _send_bt_spp_data_response; }
      set { _send_bt_spp_data_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.DisconnectBtSppResponse _disconnect_bt_spp_response;
    /// <summary>
    /// Tag 83 gives the key 666, sent as 0x9A 0x05. It closes the run of consecutive numbers that
    /// started at 50.
    /// </summary>
    [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"disconnect_bt_spp_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.DisconnectBtSppResponse disconnect_bt_spp_response {
      get { return _disconnect_bt_spp_response; }
      set { _disconnect_bt_spp_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.RebootHandheldResponse _reboot_handheld_response;
    /// <summary>
    /// Tag 90, after an undeclared gap at 84 to 89. Its key is 722, sent as 0xD2 0x05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"reboot_handheld_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.RebootHandheldResponse reboot_handheld_response {
      get { return _reboot_handheld_response; }
      set { _reboot_handheld_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetApiLevelResponse _get_api_level_response;
    /// <summary>
    /// Tag 91 gives the key 730, sent as 0xDA 0x05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"get_api_level_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetApiLevelResponse get_api_level_response {
      get { return _get_api_level_response; }
      set { _get_api_level_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetCommModeResponse _set_comm_mode_response;
    [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"set_comm_mode_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetCommModeResponse set_comm_mode_response {
      get { return _set_comm_mode_response; }
      set { _set_comm_mode_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetMaxEmulationCodepageResponse _set_max_emulation_codepage_response;
    [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"set_max_emulation_codepage_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetMaxEmulationCodepageResponse set_max_emulation_codepage_response {
      get { return _set_max_emulation_codepage_response; }
      set { _set_max_emulation_codepage_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.StartMsrSessionResponse _start_msr_session_response;
    [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"start_msr_session_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.StartMsrSessionResponse start_msr_session_response {
      get { return _start_msr_session_response; }
      set { _start_msr_session_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.StartMsrAuthResponse _start_msr_auth_response;
    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"start_msr_auth_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.StartMsrAuthResponse start_msr_auth_response {
      get { return _start_msr_auth_response; }
      set { _start_msr_auth_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.StartHostAuthResponse _start_host_auth_response;
    [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"start_host_auth_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.StartHostAuthResponse start_host_auth_response {
      get { return _start_host_auth_response; }
      set { _start_host_auth_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.StartMsrReadResponse _start_msr_read_response;
    [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"start_msr_read_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.StartMsrReadResponse start_msr_read_response {
      get { return _start_msr_read_response; }
      set { _start_msr_read_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.CancelMsrSessionResponse _cancel_msr_session_response;
    [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"cancel_msr_session_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.CancelMsrSessionResponse cancel_msr_session_response {
      get { return _cancel_msr_session_response; }
      set { _cancel_msr_session_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetNetworkConfigResponse _get_network_config_response;
    /// <summary>
    /// Tag 99 gives the key 794, sent as 0x9A 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"get_network_config_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetNetworkConfigResponse get_network_config_response {
      get { return _get_network_config_response; }
      set { _get_network_config_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetLightSensorResponse _get_light_sensor_response;
    /// <summary>
    /// Tag 100 gives the key 802. 802 - 768 = 34 becomes 0xA2, then 802&gt;&gt;7 = 6 becomes 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"get_light_sensor_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetLightSensorResponse get_light_sensor_response {
      get { return _get_light_sensor_response; }
      set { _get_light_sensor_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetRadioBandResponse _set_radio_band_response;
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"set_radio_band_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetRadioBandResponse set_radio_band_response {
      get { return _set_radio_band_response; }
      set { _set_radio_band_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetRadioBandResponse _get_radio_band_response;
    /// <summary>
    /// Tag 105 is declared ahead of 102 to 104. Matching on the wire uses the tag, so moving this
    /// declaration does not change the format. Changing the number 105 would stop this slot from
    /// reading data a peer sends under 105. The key is 842, sent as 0xCA 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"get_radio_band_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetRadioBandResponse get_radio_band_response {
      get { return _get_radio_band_response; }
      set { _get_radio_band_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.CreateDirectoryResponse _create_directory_response;
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"create_directory_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.CreateDirectoryResponse create_directory_response {
      get { return _create_directory_response; }
      set { _create_directory_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.RemoveDirectoryOrFileResponse _remove_directory_or_file_response;
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"remove_directory_or_file_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.RemoveDirectoryOrFileResponse remove_directory_or_file_response {
      get { return _remove_directory_or_file_response; }
      set { _remove_directory_or_file_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.ListDirectoryOrFileResponse _list_directory_or_file_response;
    /// <summary>
    /// Tag 104 gives the key 834, sent as 0xC2 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"list_directory_or_file_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.ListDirectoryOrFileResponse list_directory_or_file_response {
      get { return _list_directory_or_file_response; }
      set { _list_directory_or_file_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.ZipResponse _zip_response;
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"zip_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.ZipResponse zip_response {
      get { return _zip_response; }
      set { _zip_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetRunningApplicationsResponse _get_running_applications_response;
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"get_running_applications_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetRunningApplicationsResponse get_running_applications_response {
      get { return _get_running_applications_response; }
      set { _get_running_applications_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.SetWiFiConfigurationResponse _set_wifi_configuration_response;
    /// <summary>
    /// Tag 108 gives the key 866, sent as 0xE2 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"set_wifi_configuration_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.SetWiFiConfigurationResponse set_wifi_configuration_response {
      get { return _set_wifi_configuration_response; }
      set { _set_wifi_configuration_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetDeviceStatusResponse _get_device_status_response;
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"get_device_status_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetDeviceStatusResponse get_device_status_response {
      get { return _get_device_status_response; }
      set { _get_device_status_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetWiFiConfigurationResponse _get_wifi_configuration_response;
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"get_wifi_configuration_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetWiFiConfigurationResponse get_wifi_configuration_response {
      get { return _get_wifi_configuration_response; }
      set { _get_wifi_configuration_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetHostConfigurationResponse _get_host_configuration_response;
    /// <summary>
    /// Tag 111 gives the key 890, sent as 0xFA 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"get_host_configuration_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetHostConfigurationResponse get_host_configuration_response {
      get { return _get_host_configuration_response; }
      set { _get_host_configuration_response = value; }
    }
    private GALVONIA.Devices.OM7.SCA.proto.GetFileResponse _get_file_response;
    /// <summary>
    /// Tag 112 is the highest number declared in this envelope. Its key is 898, sent as 0x82 0x07.
    /// Any larger tag in the input is kept in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"get_file_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GALVONIA.Devices.OM7.SCA.proto.GetFileResponse get_file_response {
      get { return _get_file_response; }
      set { _get_file_response = value; }
    }
    /// <summary>
    /// Starts null. protobuf-net asks for it with createIfMissing true only when it has unknown
    /// fields to store, so a message whose fields are all declared never allocates one. On write,
    /// whatever was stored is emitted again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through the IExtensible interface and not
    /// from the class's own members. The ref argument lets the library create the object lazily and
    /// store it in this field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDeviceInfoRequest")]
  internal partial class GetDeviceInfoRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A message with no declared fields. Serialized on its own it is zero bytes, unless extension
    /// data was kept from an earlier read. The distinct type is what tells the two sides which
    /// command is meant.
    /// </summary>
    public GetDeviceInfoRequest() {}
    
    /// <summary>
    /// The same unknown-field store as in Response, so data sent under any tag is kept even though
    /// this type declares none.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDeviceInfoResponse")]
  internal partial class GetDeviceInfoResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The parameterless constructor lets protobuf-net create the instance. The field initializers
    /// below then set the string defaults before any input is applied.
    /// </summary>
    public GetDeviceInfoResponse() {}
    
    /// <summary>
    /// Each string starts at "" to match DefaultValue(""). An unsent field therefore reads as ""
    /// rather than null, and an empty string is not written at all. For example, "abc" is written
    /// as 0x0A 0x03 0x61 0x62 0x63: key, length, then the bytes.
    /// </summary>
    private string _device_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string device_name {
      get { return _device_name; }
      set { _device_name = value; }
    }
    /// <summary>
    /// Tag 2, a length-delimited string, gives the key 2*8+2 = 18 = 0x12.
    /// </summary>
    private string _fenvivia_release_version = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fenvivia_release_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string fenvivia_release_version {
      get { return _fenvivia_release_version; }
      set { _fenvivia_release_version = value; }
    }
    /// <summary>
    /// Tag 3 gives the key 0x1A. Like the other strings it is left out of the output when empty.
    /// </summary>
    private string _fingerprint = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string fingerprint {
      get { return _fingerprint; }
      set { _fingerprint = value; }
    }
    /// <summary>
    /// Tag 4 gives the key 0x22.
    /// </summary>
    private string _system_center_agent_version = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"system_center_agent_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string system_center_agent_version {
      get { return _system_center_agent_version; }
      set { _system_center_agent_version = value; }
    }
    /// <summary>
    /// This field carries tag 6 but is declared before deviceType at tag 5. Matching uses the tag,
    /// so the order in source has no effect. The key is 6*8+2 = 50 = 0x32.
    /// </summary>
    private string _serial_number = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string serial_number {
      get { return _serial_number; }
      set { _serial_number = value; }
    }
    /// <summary>
    /// The enum is sent as a varint with the key 5*8+0 = 40 = 0x28. A value equal to STANDARD is
    /// skipped on write. The backing field starts at the enum's zero value, so a read that lacks
    /// tag 5 leaves that zero value in place.
    /// </summary>
    private GALVONIA.Devices.OM7.SCA.proto.DeviceType _deviceType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(GALVONIA.Devices.OM7.SCA.proto.DeviceType.STANDARD)]
    public GALVONIA.Devices.OM7.SCA.proto.DeviceType deviceType {
      get { return _deviceType; }
      set { _deviceType = value; }
    }
    /// <summary>
    /// The key is 7*8+0 = 56 = 0x38. 300 is sent as 0xAC 0x02: the low seven bits 44 with the
    /// continuation bit set, then 2. Zero matches DefaultValue and is omitted. TwosComplement
    /// sign-extends negatives to 64 bits, so -1 takes ten bytes rather than the one byte ZigZag
    /// would use.
    /// </summary>
    private int _settings_counter = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"settings_counter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int settings_counter {
      get { return _settings_counter; }
      set { _settings_counter = value; }
    }
    /// <summary>
    /// The unknown-field store for this payload. Tags other than 1 to 7 sent by a peer survive a
    /// read-then-write round trip through this class.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

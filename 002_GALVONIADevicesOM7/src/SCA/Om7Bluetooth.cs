/*
 * Wraps Bluetooth SPP operations of the device as request/response exchanges over the shared
 * ScaConnection. Each operation builds a proto.Request with one sub-request set, sends it through
 * SCA.SendRequest and reads the matching sub-response. Each operation also has an overload that
 * discards the error text. A missing response throws, while an error reported by the device comes
 * back through the out string.
 */
using GALVONIA.Devices.OM7.SCA.proto;
using System;
using System.Collections.Generic;

namespace GALVONIA.Devices.OM7.SCA
{
    class Om7Bluetooth
    {
        /// <summary>
        /// Connection passed to the constructor; every request in this class is sent through it.
        /// </summary>
        internal ScaConnection SCA { get; private set; }

        internal Om7Bluetooth(ScaConnection sca)
        {
            SCA = sca;
        }

        /// <summary>
        /// Discards the error text, so a null return is the only sign that the device reported an
        /// error.
        /// </summary>
        public IList<PairedBtDevice> GetPairedBtSppDevices()
        {
            string dummy;
            return GetPairedBtSppDevices(out dummy);
        }

        /// <summary>
        /// Returns the device list from the response, or null with error set when the device
        /// reports an error; throws when no response arrives.
        /// </summary>
        public IList<PairedBtDevice> GetPairedBtSppDevices(out string error)
        {
            error = "";

            proto.Request request = new proto.Request();
            request.get_paired_bt_spp_devices_request = new GetPairedBtSppDevicesRequest();

            proto.Response response = SCA.SendRequest(request);
            if (response == null) throw new Exception("ERROR: No response received for get paired bt spp device request");
            if (response.get_paired_bt_spp_devices_response.result.error)
            {
                error = response.get_paired_bt_spp_devices_response.result.error_text;
                return null;
            }
            else
            {
                return response.get_paired_bt_spp_devices_response.bt_device;
            }
        }

        /// <summary>
        /// Drops the error text, so the returned id alone does not show whether the connect failed.
        /// </summary>
        public UInt32 ConnectBtSpp(string btAddress)
        {
            string dummy;
            return ConnectBtSpp(btAddress, out dummy);
        }

        /// <summary>
        /// The connection id is returned even when the device reports an error, so callers must
        /// check error as well as the id.
        /// </summary>
        public UInt32 ConnectBtSpp(string btAddress, out string error)
        {
            error = "";

            proto.Request request = new proto.Request();
            request.connect_bt_spp_request = new ConnectBtSppRequest();
            request.connect_bt_spp_request.bt_addr = btAddress;

            proto.Response response = SCA.SendRequest(request);
            if (response == null) throw new Exception("ERROR: No response received for connect bt spp request");
            if (response.connect_bt_spp_response.result.error) error = response.connect_bt_spp_response.result.error_text;
            return response.connect_bt_spp_response.conn_id;
        }

        public bool SendDataToBtSpp(UInt32 connId, byte[] data)
        {
            string dummy;
            return SendDataToBtSpp(connId, data, out dummy);
        }

        /// <summary>
        /// Returns the response's error flag, so true means the device reported a failure and false
        /// means it did not.
        /// </summary>
        public bool SendDataToBtSpp(UInt32 connID, byte[] data, out string error)
        {
            error = "";

            proto.Request request = new proto.Request();
            request.send_bt_spp_data_request = new SendBtSppDataRequest();
            request.send_bt_spp_data_request.conn_id = connID;
            request.send_bt_spp_data_request.cmds = data;

            proto.Response response = SCA.SendRequest(request);
            if (response == null) throw new Exception("ERROR: No response received for send data to bt spp request");
            if (response.send_bt_spp_data_response.result.error) error = response.send_bt_spp_data_response.result.error_text;
            return response.send_bt_spp_data_response.result.error;
        }

        public bool DisconnectBtSpp(string btAddress)
        {
            string dummy;
            return DisconnectBtSpp(btAddress, out dummy);
        }

        /// <summary>
        /// Same shape as SendDataToBtSpp: returns true when the device reports an error, with its
        /// text in error.
        /// </summary>
        public bool DisconnectBtSpp(string btAddress, out string error)
        {
            error = "";

            proto.Request request = new proto.Request();
            request.disconnect_bt_spp_request = new DisconnectBtSppRequest();
            request.disconnect_bt_spp_request.bt_addr = btAddress;

            proto.Response response = SCA.SendRequest(request);
            if (response == null) throw new Exception("ERROR: No response received for disconnect bt spp request");
            if (response.disconnect_bt_spp_response.result.error) error = response.disconnect_bt_spp_response.result.error_text;
            return response.disconnect_bt_spp_response.result.error;
        }
    }
}

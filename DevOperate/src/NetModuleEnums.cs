/*
 * Integer codes for a network module: connection kinds, module roles, parity choices, and matching
 * command, acknowledgement and rejection codes.
 */
namespace DevOperate
{
    public enum ConnectionType : int
    {
        UDP = 4,
        TCP = 5,
    }

    public enum Net_Module_Type : int
    {
        NET_MODULE_TYPE_TCP_S = 0,
        NET_MODULE_TYPE_TCP_C = 1,
        NET_MODULE_TYPE_UDP_S = 2,
        NET_MODULE_TYPE_UDP_C = 3,
    }

    public enum Net_Module_Verify : int
    {
        /// <summary>
        /// Declaration order is not value order: NULL is 4, so an unset or zero value casts to ODD,
        /// not NULL.
        /// </summary>
        NET_MODULE_VERIFY_NULL = 4,
        NET_MODULE_VERIFY_ODD = 0,
        NET_MODULE_VERIFY_EVEN = 1,
        NET_MODULE_VERIFY_MARK = 2,
        NET_MODULE_VERIFY_SPACE = 3,
    }

    public enum Net_Module_ack : int
    {
        /// <summary>
        /// Each ack is its command code plus 128, e.g. GET 2 becomes 130.
        /// </summary>
        NET_MODULE_ACK_SET = 129,
        NET_MODULE_ACK_GET = 130,
        NET_MODULE_ACK_RESET = 131,
        NET_MODULE_ACK_SEARCH = 132,
    }

    public enum Net_Module_cmd : int
    {
        NET_MODULE_CMD_SET = 1,
        NET_MODULE_CMD_GET = 2,
        NET_MODULE_CMD_RESET = 3,
        NET_MODULE_CMD_SEARCH = 4,
    }

    public enum Net_Module_nak : int
    {
        /// <summary>
        /// Rejections use 192 to 194 in their own order, so they can't be derived from the command
        /// code.
        /// </summary>
        NET_MODULE_NAK_SEARCH = 192,
        NET_MODULE_NAK_SET = 193,
        NET_MODULE_NAK_GET = 194,
    }
}

using Wup;
using Wup.Jce;
using ZENTERIX;

namespace VelreNex.DraroRia
{
    /// <summary>
    /// 0 means no action, Master_ actions use 1 to 6, and Boss_ actions use 7 to 13.
    /// </summary>
    public enum CMD_ACTION
    {
        Null_action = 0,//空Action
        Master_Rejection_of_orders = 1,//达人拒绝接单
        Master_Refusal_of_refund = 2,//达人拒绝退单
        Master_Prove_evidence = 3,//达人发起举证
        Master_Confirmation_of_orders = 4,//达人确认接单
        Master_Immediate_service = 5,//达人立即服务
        Master_Agree_to_refund = 6,//达人同意退单
        Boss_Cancellation_of_order = 7,//老板取消订单
        Boss_Application_for_refund = 8,//老板申请退单
        Boss_Denial_of_service = 9,//老板拒绝服务
        Boss_Appeal = 10,//老板申诉
        Boss_Payment_of_orders = 11,//老板付款下单
        Boss_Consent_service = 12,//老板同意服务
        Boss_Complete_the_order = 13,//老板结束订单
    }

    /// <summary>
    /// Implicit values: hide 0, show 1, update 2.
    /// </summary>
    public enum ShowOrderDetailEnum
    {
        hide,//方法调用，只显示这个订单
        show,//方法调用，显示订单，带有actionList
        update,//方法调用，更新订单，不带有actionList
    }
}

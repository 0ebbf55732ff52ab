namespace CalroZo.Sdk.Data; [CalroZo.Sdk.Properties.EnumSource(587203380u)]internal enum LoginErrorCode:uint {[System.ComponentModel.Description("AMSTicketFailure")]AMSTicketFailure=0x8}

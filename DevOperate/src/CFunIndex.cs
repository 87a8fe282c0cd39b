namespace DevOperate
{
    /// <summary>
    /// 功能码: the function code a frame carries (FrameBuild documents the frame). Each form uses its own
    /// names, so most names are aliases of a few operations:
    /// 0x0005 write one parameter, 0x0105 write a parameter while downloading a whole set,
    /// 0x0106 read one parameter, 0x0107 set the boot preset and load it, 0x0108 read the name of a preset,
    /// 0x0109 store the name of a preset, 0x010A load a preset, 0x010F copy the live parameters into a
    /// preset (SaveFlag 2; SaveFlag 1 opens a save), 0x0110 read the preset state, 0x0112 delete presets,
    /// 0x0120 read the camera status, 0x0121 select the device (it answers with an ACK).
    /// </summary>
    public enum CFunIndex : ushort
    {
        #region 写单个参数 0x0005
        F0005 = 0x0005,
        funAudioParaSet = 0x0005,
        Input_Group3 = 0x0005,
        Output_8x4 = 0x0005,
        W_PEQ = 0x0005,
        E_FUN_OTHERS = 0x0005,
        Eq = 0x0005,
        F_DspParaOne = 0x0005,
        CHN_SET = 0x0005,
        CFUN_PEQ_PARAM = 0x0005,
        F_Common = 0x0005,
        F_GAIN = 0x0005,
        F_HLPF = 0x0005,
        F_LPF = 0x0005,
        F_PEQ = 0x0005,
        F_COMP_BPS = 0x0005,
        F_LIMIT_BPS = 0x0005,
        TW_FUN_FILTERPA = 0x0005,
        功能区域5 = 0x0005,
        CF_SetOutPeq = 0x0005,
        HLPFSAVE = 0x0005,
        WRITE_CAMERA_SET = 0x0005,
        w_Reg_Chanel_Name = 0x0005,
        Input_RemOut = 0x0005,
        Input_SwitchIN1_6 = 0x0005,
        Input_SwitchIN7_8 = 0x0005,
        Input_SwitchAUX = 0x0005,
        Input_SwitchOptix_Coax = 0x0005,
        F_SetBaudrate = 0x0005,
        DEVNAME = 0x0005,
        FACNAME = 0x0005,
        D0001_DevName = 0x0005,
        D0001_FactoryName = 0x0005,
        #endregion

        #region 下载全部参数 0x0105
        F0105H = 0x0105,
        PRO_READALLNAME = 0x0105,
        funTempPreset = 0x0105,
        #endregion

        #region 读单个参数 0x0106
        F0106H = 0x0106,
        PRO_READPARA = 0x0106,
        F_DEVPARAM = 0x0106,
        F_DspParaAll = 0x0106,
        REMOVESET = 0x0106,
        SWITCHININ1_6 = 0x0106,
        SWITCHININ7_8 = 0x0106,
        SWITCHINAUX = 0x0106,
        SWITCHINOPTIC_COAX = 0x0106,
        READENTIREFACTORYNAME = 0x0106,
        READDEVICENAME = 0x0106,
        READDEVNAMEEX = 0x0106,
        BAUDRATE = 0x0106,
        ReadLogicName = 0x0106,
        #endregion

        #region 预置
        F0107H = 0x0107,
        PRO_LOADPRESET = 0x0107,
        PRESETSAVENAME = 0x0108,
        F0109H = 0x0109,
        PRO_MANAGEPRESET = 0x0109,
        F010AH = 0x010A,
        PRO_USERLOADPRESET = 0x010A,
        F010FH = 0x010F,
        PRO_COPYPRESET = 0x010F,
        PRO_GETPRESETSTATE = 0x0110,
        F_PresetInfoGet = 0x0110,
        F_SYSPARAM = 0x0110,
        LoadForm = 0x0110,
        F0112H = 0x0112,
        PRO_DELPRESET = 0x0112,
        #endregion

        READ_CAMERA_STATUS = 0x0120,
        SelectSignal = 0x0121,
    }
}

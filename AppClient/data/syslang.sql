-- Language texts of data\data.mdb (SysLang) and the Language menu (LangType); the tables are made by
-- data.sql. texttype: 1 a form or control text (frm = the form Name, cname = the control name or, for the
-- caption, the form Name), 2 a shared control text read by code (frm = 'Control', cname = Cxxxx),
-- 3 a prompt or prompt title (frm = 'FrmMessBox', cname = Mxxxx / Txxxx).
-- L003 (English) is complete; L001 and L002 have the main window's texts in Chinese and fall back to the
-- English texts for the rest (copied at the end).

INSERT INTO LangType(langid, tpname) VALUES('L001', '简体中文');
INSERT INTO LangType(langid, tpname) VALUES('L002', '繁體中文');
INSERT INTO LangType(langid, tpname) VALUES('L003', 'English');

-- Shared control texts (AppCommon.GetText)
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0001', 'Ready', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0002', 'Port: ', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0003', 'Baud Rate: ', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0004', 'None', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0005', 'Online', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0006', 'Offline', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0007', 'Digital Audio Processor', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0008', 'Copyright (C) DSP STUDIO', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0010', 'DSP Studio', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0014', 'EQ Presets', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0016', 'Date:', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0017', 'Mixer', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0018', 'Input', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0019', 'Output', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0029', 'btn_Bypass|BYPASS;qText|Set the filter type to', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0031', 'Gain|GAIN', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0032', 'High Pass Filter', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0033', 'Low Pass Filter', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0034', 'Gain', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0035', 'Noise Gate', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0036', 'PEQ', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0037', 'Delay', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0038', 'X-Over', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0039', 'Compressor', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0040', 'Limiter', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0041', 'Please select a source channel:', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0042', 'Please select target channels:', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0043', 'Ratio', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0044', 'Attack', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0045', 'Release', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0046', 'Knee', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0047', 'Threshold', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0048', 'Bypass', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0049', 'Ratio,Hold,Attack,Release,Knee', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0062', 'btn_InputMode|INPUT MODE;btn_Input|INPUT;cboMicGain|MIC GAIN;btn_Power|PHANTOM POWER;btn_FeedBack|FEEDBACK;txt_Delay|DELAY;txt_Ng|NOISE GATE;txt_Gain|GAIN;btn_Mute|MUTE;btn_Ng|NOISE GATE;btn_Gain|GAIN;btn_Phase|PHASE;btn_Delay|DELAY', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0063', 'txt_Limit|LIMITER;txt_Delay|DELAY;txt_Gain|GAIN;btn_Gain|GAIN;btn_Phase|PHASE;btn_Delay|DELAY;btn_Limit|LIMITER;btn_Mute|MUTE', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0064', 'Overview', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0065', 'Input', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0066', 'Output', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0067', 'Compressor Bypass', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0068', 'Limiter Bypass', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0069', 'Noise Gate Bypass', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0070', 'Mute', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0071', 'Phase', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0072', 'Frequency', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0073', 'Q', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0074', 'Type', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0075', 'Time', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0076', 'Link', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0077', 'Delete Link', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0078', 'Delete All Links', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0079', 'Add Channel', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0080', 'Remove Channel', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0081', 'Modify Group', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0082', 'No.', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0083', 'Device Name', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0084', 'Add Device', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0085', 'Remove Device', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0086', 'Modify Group', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0087', 'Please select a source device:', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0088', 'Please select a target device:', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0090', 'Source Device:', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0091', 'Please select copy channels:', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0092', 'Please select copy devices:', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0098', 'Slope', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0099', 'Gain', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0101', 'Auto', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0102', 'Mute', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0103', 'Disable', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0104', 'Reset', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0107', 'Enable', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Control', 'C0108', 'None', '', '', 2);

-- Prompts and prompt titles (FrmMessBox)
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0001', 'A device is online. Disconnect it?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0004', 'The serial port cannot be opened.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0008', 'Save failed.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0010', 'The preset has been deleted.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0011', 'Please disconnect the device first.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0012', 'This project file belongs to the network edition and cannot be opened here.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0013', 'The operation failed.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0014', 'The serial port is not open.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0015', 'Please select a port first.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0016', 'Export complete.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0017', 'The file does not match the selected device model.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0018', 'Export complete.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0019', 'Export failed: ', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0020', 'There are no user presets on the device.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0021', 'The presets on the device will be replaced. Continue?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0022', 'The file does not match the device model.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0023', 'The product ID does not match the device.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0024', 'Saved successfully.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0025', 'Load failed: ', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0026', 'This preset is empty.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0027', 'Save failed: ', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0028', 'The preset will be deleted from the device. Continue?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0037', 'The device name must not contain Chinese characters.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0039', 'Reset all EQ bands of this channel?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0043', 'This device model is not supported.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0054', 'Copying is in progress. Close anyway?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0056', 'Delete the selected preset?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0059', 'Clear all routes?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0060', 'Reset all routes to their defaults?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0062', 'The group will be dissolved. Continue?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0063', 'Please select at least two channels.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0064', 'Please select at least one parameter to link.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0065', 'Delete the selected name?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0066', 'The device name has been written to the device.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0067', 'Save the changes?', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0068', 'Save failed.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0069', 'Saved successfully.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0070', 'The device name must not be empty.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0071', 'Please save the changes first.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0073', 'Please select at least two devices.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0074', 'Only devices of the same model can be grouped.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0075', 'The device is offline. Please connect it first.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0079', 'Please check the input values.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0080', 'Cannot connect to the device.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0081', 'This IP address is already in use.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M0082', 'Setting the network parameters failed.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'M055', 'Please select the channels to copy.', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'T0001', 'Information', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'T0002', 'Question', '', '', 3);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMessBox', 'T0003', 'Warning', '', '', 3);

-- ChannelGroupForm
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'ChannelGroupForm', 'ChannelGroupForm', 'Channel Link', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'ChannelGroupForm', 'Cancel', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'ChannelGroupForm', 'Confirm', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'ChannelGroupForm', 'AddChan', 'Add Channel', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'ChannelGroupForm', 'DelChan', 'Remove Channel', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'ChannelGroupForm', 'ModChan', 'Modify Group Message', '', '', 1);

-- Frm002
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'Frm002', 'Input Equalizer', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'cm_CopyInFilters', 'Copy Input Filters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'cm_PasteInFilters', 'Paste Input Filters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'cm_ShowPhase', 'Phase Response', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'cm_FiltersPreset', 'Filters Preset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable6', 'BYPASS', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable13', 'TYPE', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable14', 'FREQ', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable15', 'Q', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable16', 'GAIN', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable17', 'No.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable9', 'BYPASS', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable2', 'TYPE', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable3', 'FREQ', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable4', 'Q', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable5', 'GAIN', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable7', 'No.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'lbl_PeqCount', 'PEQ Count:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'btn_Parm', 'Filters Preset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'btn_Vb', 'EQ Visible', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'btn_Bp', 'EQ Bypass', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'btn_Rs', 'EQ Reset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'btn_Parm1', 'Filters Preset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'btn_Vb1', 'EQ Visible', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'btn_Bp1', 'EQ Bypass', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'btn_Rs1', 'EQ Reset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable8', 'PEQ', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable10', 'NOISE GATE', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable12', 'CHANNEL', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'myLable11', 'GAIN', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'lbl_Delay', 'DELAY', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'DelLink', 'Delete Link', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm002', 'DelLinkAll', 'Delete All Links', '', '', 1);

-- Frm003
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'Frm003', 'Output Equalizer', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable6', 'BYPASS', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable2', 'TYPE', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable14', 'FREQ', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable15', 'Q', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable16', 'GAIN', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable17', 'No.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable9', 'BYPASS', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable3', 'TYPE', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable4', 'FREQ', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable5', 'Q', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable7', 'GAIN', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable18', 'No.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'btn_Parm1', 'Filters Preset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'btn_Bp1', 'EQ Bypass', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'btn_Rs1', 'EQ Reset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'btn_Parm', 'Filters Preset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'btn_Bp', 'EQ Bypass', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'btn_Rs', 'EQ Reset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'btn_Vb1', 'EQ Visible', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'btn_Vb', 'EQ Visible', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable8', 'X-OVER', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'lbl_cliper', 'CLIPPER', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'lbl_limter', 'COMPRESSOR', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable11', 'GAIN', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'myLable12', 'CHANNEL', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'lbl_Delay', 'DELAY', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'cm_CopyOutFilters', 'Copy Output Filters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'cm_PasteOutFilters', 'Paste Output Filters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'cm_ShowPhase', 'Phase Response', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'cm_FiltersPreset', 'Filters Preset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'DelLink', 'Delete Link', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm003', 'DelLinkAll', 'Delete All Links', '', '', 1);

-- FrmAarhive
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'FrmAarhive', 'Device Memory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'lblName', 'Preset Name', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'btn_Ok', 'Store', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'btn_Recall', 'Recall', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'btn_Delete', 'Delete', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'btn_Boot', 'Boot', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'btn_Clear', 'Clear All', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'btn_ReadAll', 'Read All', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAarhive', 'btn_Close', 'Close', '', '', 1);

-- FrmAbout
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAbout', 'FrmAbout', 'About', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAbout', 'myLable1', 'Copyright © 2014 All Rights Reserved', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAbout', 'btn_Close', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmAbout', 'myLable11', 'Hardware Version:', '', '', 1);

-- FrmCamera
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmCamera', 'FrmCamera', 'Camera', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmCamera', 'lblPosition', 'Position', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmCamera', 'btnOnOff', 'Start', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmCamera', 'lblSelect', 'Select', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmCamera', 'lblRelease', 'Release', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmCamera', 'lblAttack', 'Attack', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmCamera', 'lblThrd', 'Threshold', '', '', 1);

-- FrmChannelCopyA
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopyA', 'FrmChannelCopyA', 'Channel Parameters Copy', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopyA', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopyA', 'btn_Close', 'Close', '', '', 1);

-- FrmDevName
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'FrmDevName', 'Device Names', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'label2', 'Device Name:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'label1', 'Device Name:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_Out8', 'Output 8:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_Out7', 'Output 7:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_Out6', 'Output 6:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_Out5', 'Output 5:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_Out4', 'Output 4:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_Out3', 'Output 3:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_Out2', 'Output 2:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_InH', 'Input H:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_InG', 'Input G:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_InF', 'Input F:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_InE', 'Input E:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_InD', 'Input D:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_InC', 'Input C:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_InB', 'Input B:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_Out1', 'Output 1:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmDevName', 'lbl_InA', 'Input A:', '', '', 1);

-- FrmEqPreset
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreset', 'btn_Rename', 'Rename', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreset', 'btn_Delete', 'Delete', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreset', 'btn_Recall', 'Recall', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreset', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreset', 'btn_Store', 'Store', '', '', 1);

-- FrmEqPreseta
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreseta', 'FrmEqPreseta', 'Please enter the preset name', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreseta', 'lblName', 'Preset Name', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreseta', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmEqPreseta', 'btn_Close', 'Close', '', '', 1);

-- FrmFactoryName
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmFactoryName', 'FrmFactoryName', 'Please enter the factory name', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmFactoryName', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmFactoryName', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmFactoryName', 'lblName', 'Device Name', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmFactoryName', 'lblFact', 'Factory Name', '', '', 1);

-- FrmInputMode
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmInputMode', 'FrmInputMode', 'Input Mode', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmInputMode', 'lblDevice', 'Device', '', '', 1);

-- FrmLogin
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmLogin', 'btn_Personal', 'Personal Edition', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmLogin', 'btn_NetWorking', 'Network Edition', '', '', 1);

-- FrmMainSingle
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'menu', 'Menu', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'tm_File', 'File', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_New', '&New', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Open', '&Open', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Save', '&Save', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_SaveAs', '&Save As...', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Options', '&Options', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Quit', '&Quit', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'tm_View', 'View', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Toobar', 'Toolbar', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_StatusBar', 'Status Bar', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_DeviceTree', 'Device Tree', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'tm_Device', 'Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_DevModify', 'Modify', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_InputMode', 'Input Mode', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_ChannelCopy', 'Channel Copy', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_NameManage', 'Name Manage', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_FactoryName', 'Factory Name', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'tm_Memory', 'Memory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_StoreMemory', 'Device Memory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_PcStoreMemory', 'PC Store Memory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_ExportParm', 'Export Parameters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_ImportParm', 'Import Parameters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_MakeFactory', 'Make Factory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_LoadFactory', 'Load Factory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'tm_Connect', 'Connect', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_PortSelect', 'Port Select', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Connect', 'Connect', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_DisConnect', 'Disconnect', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_ComParaSet', 'Com Para Set', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'tm_Tool', 'Tool', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Network', 'Network Edition', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Language', 'Language', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_SystemColor', 'System Color', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Advanced', 'Advance', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_Camera', 'Camera', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'tm_Help', 'Help', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_About', 'About', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ts_FirUpdate', 'Firmware Update', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_InputMode', 'Input Mode', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_Export', 'Export Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_Import', 'Import Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_ChannelCopy', 'Copy Channel', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_ModDev', 'Modify Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_StoreMemory', 'Device Memory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_PcStoreMemory', 'PC Store Memory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_ExportParm', 'Export Parameters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_ImportParm', 'Import Parameters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_MakeFactory', 'Make Factory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'cm_LoadFactory', 'Load Factory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'Tsp', 'Toolbar', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'AddDev', 'Add Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'DelDev', 'Remove Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'ModNetPara', 'Modify Net Para', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_ModDevName', 'Device Name', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btnDelDev', 'Delete Device', '', '', 1);

-- FrmMicNoiseGate
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'FrmMicNoiseGate', 'Microphone Noise Gate', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'lblMicMode2', 'MIC/20dB', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'lblMicMode1', 'MIC/0dB', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'lblAttack', 'Attack', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'lblOn', 'Open', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'lblThrd', 'Threshold', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'lblLine', 'LINE', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMicNoiseGate', 'btn_Close', 'Close', '', '', 1);

-- FrmMixGain
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMixGain', 'FrmMixGain', 'Mix Gain', '', '', 1);

-- FrmNameManage
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmNameManage', 'FrmNameManage', 'Device Name Management', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmNameManage', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmNameManage', 'btn_Import', 'Import', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmNameManage', 'btn_Export', 'Export', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmNameManage', 'btn_Write', 'Write to Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmNameManage', 'btn_Add', 'Add', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmNameManage', 'btn_Del', 'Delete', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmNameManage', 'btn_Save', 'Save', '', '', 1);

-- FrmOptions
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmOptions', 'FrmOptions', 'System Options', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmOptions', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmOptions', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmOptions', 'chk_IsReadVu', 'Reads the input and output level.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmOptions', 'chk_ScanDevice', 'Auto Scanning Device.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmOptions', 'chk_LoadLast', 'Auto Load Last Project.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmOptions', 'chk_SaveFile', 'Auto Save Project.', '', '', 1);

-- FrmPortSelect
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmPortSelect', 'FrmPortSelect', 'Port Select', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmPortSelect', 'lbl_Type', 'Port Type', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmPortSelect', 'lbl_IP', 'IP Address', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmPortSelect', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmPortSelect', 'btn_Cancel', 'Cancel', '', '', 1);

-- FrmPortSelecta
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmPortSelecta', 'FrmPortSelecta', 'Please select a serial port', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmPortSelecta', 'myLable2', 'Baud Rate', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmPortSelecta', 'myLable1', 'Serial Port', '', '', 1);

-- FrmRoute
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'FrmRoute', 'Channel Names', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'label2', 'Device Name:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_Out8', 'Output 8:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_Out7', 'Output 7:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_Out6', 'Output 6:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_Out5', 'Output 5:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_Out4', 'Output 4:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_Out3', 'Output 3:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_Out2', 'Output 2:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_InH', 'Input H:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_InG', 'Input G:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_InF', 'Input F:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_InE', 'Input E:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_InD', 'Input D:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_InC', 'Input C:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_InB', 'Input B:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'label1', 'Device Name:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_Out1', 'Output 1:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'lbl_InA', 'Input A:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoute', 'btn_Ok', 'OK', '', '', 1);

-- FrmRoutea
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmRoutea', 'FrmRoutea', 'Routing', '', '', 1);

-- FrmScan
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'FrmScan', 'System Scan', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label9', 'ID 32:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label10', 'ID 31:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label11', 'ID 30:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label12', 'ID 29:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label13', 'ID 28:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label14', 'ID 27:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label15', 'ID 26:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label16', 'ID 25:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label17', 'ID 24:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label18', 'ID 23:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label19', 'ID 22:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label20', 'ID 21:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label21', 'ID 20:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label22', 'ID 19:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label23', 'ID 18:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label24', 'ID 17:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label1', 'ID 16:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label2', 'ID 15:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label3', 'ID 14:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label4', 'ID 13:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label5', 'ID 12:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label6', 'ID 11:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label7', 'ID 10:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'label8', 'ID 09:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'lbl_InH', 'ID 08:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'lbl_InG', 'ID 07:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'lbl_InF', 'ID 06:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'lbl_InE', 'ID 05:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'lbl_InD', 'ID 04:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'lbl_InC', 'ID 03:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'lbl_InB', 'ID 02:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'lbl_Id01', 'ID 01:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'btn_DefId', 'Scan Defined ID''s', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScan', 'btn_AllId', 'Scan All ID''s', '', '', 1);

-- FrmScanParamSetting
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScanParamSetting', 'FrmScanParamSetting', 'Scan Settings', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScanParamSetting', 'btnCancel', 'Cancel', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScanParamSetting', 'btnOK', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmScanParamSetting', 'myLable1', 'Scan Time:', '', '', 1);

-- FrmSetComPara
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSetComPara', 'FrmSetComPara', 'Com Parameter Set', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSetComPara', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSetComPara', 'lblBaudrate', 'Baud Rate:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSetComPara', 'btn_Close', 'Close', '', '', 1);

-- FrmSysColor
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSysColor', 'FrmSysColor', 'System Color', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSysColor', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSysColor', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSysColor', 'btn_Reset', 'Reset Default Color', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSysColor', 'myLable2', 'Current Background Color:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmSysColor', 'myLable1', 'Click above to select a new background color', '', '', 1);

-- GroupEditForm
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'GroupEditForm', 'Group Edit', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'rbtAsync', 'Async', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'rbtSync', 'Sync', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'lblLinkMode', 'Link Mode:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'lbl_MainDev', 'Main Device:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'lbl_Title', 'Title Name:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'lal_output', 'Output', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'lal_input', 'Input', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupEditForm', 'cbxSync', 'Synchronous main device data', '', '', 1);

-- GroupManageForm
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupManageForm', 'GroupManageForm', 'Group Management', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupManageForm', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupManageForm', 'btn_OK', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupManageForm', 'AddDev', 'Add Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupManageForm', 'DelDev', 'Remove Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'GroupManageForm', 'ModMain', 'Modify Group Message', '', '', 1);

-- LinkParamForm
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'LinkParamForm', 'LinkParamForm', 'Link Parameters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'LinkParamForm', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'LinkParamForm', 'btn_Close', 'Close', '', '', 1);

-- Frm004
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'lblAutoMix', 'Auto Mixer', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label12', 'Open', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label16', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label10', 'Open', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label15', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label8', 'Open', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label14', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label4', 'ING-INH', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label1', 'CH1-CH6 HL', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label13', 'OPTIX DIGITAL', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label11', 'COAX DIGITAL', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label9', 'BLUE TOOTH', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label3', 'CH1-CH6 LINE', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label7', 'CH7-CH8 LINE', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label5', 'CH7-CH8 HL', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label6', 'SPDIF_IN', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'label2', 'INA-INF', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'btn_Reset1', 'Reset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'lblRouteMix', 'Matrix Mixer', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'btn_Clear1', 'Clear', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'btn_Reset', 'Reset', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'Frm004', 'btn_Clear', 'Clear', '', '', 1);

-- NetWorkDevSetForm
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'NetWorkDevSetForm', 'Network Parameters', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'btnScan', 'Scan', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'lblIPType', 'IP Type', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'lblWorkMode', 'Work Mode', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'lblPortNo', 'Port No.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'lblMAC', 'MAC', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'lblGateway', 'Gateway', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'lblSubnetMask', 'Subnet mask', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'lblIP', 'IP', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'btnSave', 'Save', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'NetWorkDevSetForm', 'btnCancel', 'Cancel', '', '', 1);

-- UpdateFrm
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'UpdateFrm', 'Firmware Update', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'lbl_File', 'Firmware File', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'btn_Browse', 'Browse', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'btn_Update', 'Update', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'btn_Close', 'Close', '', '', 1);

-- FrmChannelCopy
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'FrmChannelCopy', 'Channel Copy', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'lbl_Input', 'INPUT', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'lbl_InDevice', 'Please select copy devices:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'lbl_InChannel', 'Please select copy channels:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'btn_Ok', 'OK', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'btn_Close', 'Close', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'lbl_Output', 'OUTPUT', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'lbl_OutDevice', 'Please select copy devices:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'lbl_OutChannel', 'Please select copy channels:', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmChannelCopy', 'lbl_SourceDevice', 'Source Device:', '', '', 1);

-- FrmMainSingle
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_New', 'New', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_Open', 'Open', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_Save', 'Save', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_Connect', 'Connect', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_Refresh', 'Search Device', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_DevMemory', 'Device Memory', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_Options', 'Options', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_SystemColor', 'System Color', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_Print', 'Print', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_About', 'About', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'FrmMainSingle', 'btn_Scan', 'Scan Network Devices', '', '', 1);

-- UpdateFrm
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'NoFile', 'Please select a firmware file.', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'Updating', 'Updating...', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'Failed', 'Update failed: ', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L003', 'UpdateFrm', 'Succeed', 'Update complete.', '', '', 1);

-- Chinese texts of the main window (L001 simplified, L002 traditional)
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'Control', 'C0001', '就绪', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'Control', 'C0002', '端口: ', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'Control', 'C0003', '波特率: ', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'Control', 'C0005', '在线', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'Control', 'C0006', '离线', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'Control', 'C0007', '数字音频处理器', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'tm_File', '文件', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_New', '新建', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Open', '打开', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Save', '保存', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_SaveAs', '另存为...', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Options', '选项', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Quit', '退出', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'tm_View', '视图', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Toobar', '工具栏', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_StatusBar', '状态栏', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_DeviceTree', '设备树', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'tm_Device', '设备', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_DevModify', '修改', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_NameManage', '名称管理', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_FactoryName', '厂家名称', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'tm_Memory', '存储', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'tm_Connect', '连接', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_PortSelect', '端口选择', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Connect', '连接', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_DisConnect', '断开', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_ComParaSet', '串口参数设置', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'tm_Tool', '工具', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Network', '网络版', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Language', '语言', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_SystemColor', '系统颜色', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_Advanced', '高级', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'tm_Help', '帮助', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_About', '关于', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'ts_FirUpdate', '固件升级', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'btn_Connect', '连接', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'btn_Options', '选项', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'btn_SystemColor', '系统颜色', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L001', 'FrmMainSingle', 'btn_About', '关于', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'Control', 'C0001', '就緒', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'Control', 'C0002', '端口: ', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'Control', 'C0003', '波特率: ', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'Control', 'C0005', '在線', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'Control', 'C0006', '離線', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'Control', 'C0007', '數字音頻處理器', '', '', 2);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'tm_File', '檔案', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_New', '新建', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Open', '打開', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Save', '保存', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_SaveAs', '另存為...', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Options', '選項', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Quit', '退出', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'tm_View', '檢視', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Toobar', '工具列', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_StatusBar', '狀態列', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_DeviceTree', '設備樹', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'tm_Device', '設備', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_DevModify', '修改', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_NameManage', '名稱管理', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_FactoryName', '廠家名稱', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'tm_Memory', '存儲', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'tm_Connect', '連接', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_PortSelect', '端口選擇', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Connect', '連接', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_DisConnect', '斷開', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_ComParaSet', '串口參數設置', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'tm_Tool', '工具', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Network', '網絡版', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Language', '語言', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_SystemColor', '系統顏色', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_Advanced', '高級', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'tm_Help', '幫助', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_About', '關於', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'ts_FirUpdate', '韌體升級', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'btn_Connect', '連接', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'btn_Options', '選項', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'btn_SystemColor', '系統顏色', '', '', 1);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) VALUES('L002', 'FrmMainSingle', 'btn_About', '關於', '', '', 1);

-- Fallback: the other languages use the English texts where they have none of their own.
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) SELECT 'L001', frm, cname, ctext, tptext, lbltext, texttype FROM SysLang s WHERE langid = 'L003' AND NOT EXISTS (SELECT 1 FROM SysLang t WHERE t.langid = 'L001' AND t.frm = s.frm AND t.cname = s.cname);
INSERT INTO SysLang(langid, frm, cname, ctext, tptext, lbltext, texttype) SELECT 'L002', frm, cname, ctext, tptext, lbltext, texttype FROM SysLang s WHERE langid = 'L003' AND NOT EXISTS (SELECT 1 FROM SysLang t WHERE t.langid = 'L002' AND t.frm = s.frm AND t.cname = s.cname);

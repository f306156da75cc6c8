-- Demo data of a small hospital for the HIS database (db/schema.sql): stand-in for the hospital's Oracle data, loaded by
-- stubs/db.sh with sql_mode=ORACLE.

-- System parameters (meanings in BZ0000).
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ZXSTSFBQKYHMM', 'N', '底部显示切换科室');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ISUSEWJZCL', 'N', '启用危急值处理');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFXTZMXXSSTX', 'N', '消息中心提醒');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ZFWJZQR', 'N', '危急值确认方式');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('XT_DJDLCJ', 'WNJK', '单点登录厂家');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('XT_DJDLWSURL', 'http://127.0.0.1:18080/wnjk/ws', '单点登录服务地址（服务替身）');

-- Per-user parameters: idle minutes before the screen locks.
INSERT INTO XT_YHCS00 (YGBH00, NAME00, VALUE0) VALUES (1001, 'XT_AUTOLOCKTIME', '30');

-- ===== 系统、医院 =====
insert into XT_XTXX00 values ('V ', '住院电子病历');
insert into XT_YYXX00 values ('1', '示范人民医院', 'H35010100001');

-- ===== 科室：101 内科一病区、102 外科一病区（部门性质 0：登录后自动打开随系统启动的功能）、103 儿科病区 =====
insert into BM_BMBM00 values (101, '内科一病区', '1');
insert into BM_BMBM00 values (102, '外科一病区', '0');
insert into BM_BMBM00 values (103, '儿科病区', '1');

-- ===== 职工（密码均为 123，存 32 位 MD5）：1001 两个科室，1002 一个科室，1003 没有科室权限 =====
insert into BM_YGBM00 values (1001, '张医生', 'WJW001', '202cb962ac59075b964b07152d234b70', 'D01', 101, 'ZYS', '13800000001');
insert into BM_YGBM00 values (1002, '李医生', 'WJW002', '202cb962ac59075b964b07152d234b70', '', 101, 'LYS', '13800000002');
insert into BM_YGBM00 values (1003, '王医生', 'WJW003', '202cb962ac59075b964b07152d234b70', '', 103, 'WYS', '13800000003');
insert into XT_YHKSQX values (1001, 'V ', 101);
insert into XT_YHKSQX values (1001, 'V ', 102);
insert into XT_YHKSQX values (1002, 'V ', 101);

-- ===== 角色：1 住院医生（全部菜单），2 实习医生（只有系统菜单） =====
insert into XT_YHJS00 values (1001, 1);
insert into XT_YHJS00 values (1002, 2);
insert into XT_YHJS00 values (1003, 2);

-- ===== 插件：登录插件与菜单功能在程序自身的文件中 =====
insert into XT_CJXX00 values ('V145', 'Medical.Resident.Main.exe', 'Medical.Resident.Login.FrmLogin', 'ShowDialog', null, null, null, '1', '1', null);
insert into XT_CJXX00 values ('V158', 'Medical.Resident.Main.exe', 'Medical.Resident.Login.FrmModuleLogin', 'ShowDialog', null, null, null, '1', '1', null);
insert into XT_CJXX00 values ('V_JYWJZQR', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmDisplayCrisisValue', 'ShowDialog', null, null, null, '2', '1', 'JH_JYWJZQR');
insert into XT_CJXX00 values ('V_JCWJZQR', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmPacsCrisisValue', 'ShowDialog', null, null, null, '2', '1', 'JH_JCWJZQR');
insert into XT_CJXX00 values ('V_CRBTX', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmDisplayCrbReport', 'ShowDialog', null, null, null, '2', '1', 'JH_CRBTX');
insert into XT_CJXX00 values ('V634', 'Medical.Resident.Main.exe', 'Medical.Resident.Login.FrmLogin', 'ShowDialog', null, null, null, '2', '1', 'JH_QHKS');
insert into XT_CJXX00 values ('V_BLCX', 'BLCX.dll', 'Medical.Resident.BLCX.FrmMain', 'Show', null, null, null, '2', '1', 'JH_BLCX');

-- ===== 菜单（三级：一级目录、二级功能或目录、三级功能） =====
insert into XT_CDXX00 values ('01', 'V ', null, '危急值', null, 1);
insert into XT_CDXX00 values ('0102', 'V ', '01', '检验危急值确认', 'V_JYWJZQR', 2);
insert into XT_CDXX00 values ('0103', 'V ', '01', '检查危急值确认', 'V_JCWJZQR', 3);
insert into XT_CDXX00 values ('02', 'V ', null, '病历', null, 2);
insert into XT_CDXX00 values ('0201', 'V ', '02', '传染病上报提醒', 'V_CRBTX', 1);
insert into XT_CDXX00 values ('0202', 'V ', '02', '病历查询', null, 2);
insert into XT_CDXX00 values ('020201', 'V ', '0202', '病历综合查询', 'V_BLCX', 1);
insert into XT_CDXX00 values ('09', 'V ', null, '系统', null, 9);
insert into XT_CDXX00 values ('0901', 'V ', '09', '切换科室', 'V634', 1);
insert into XT_CDXX00 values ('0902', 'V ', '09', '系统注销', 'V634', 2);
insert into XT_JSCD00 select 1, CDBH00 from XT_CDXX00;
insert into XT_JSCD00 values (2, '09');
insert into XT_JSCD00 values (2, '0901');
insert into XT_JSCD00 values (2, '0902');

-- ===== 传染病上报提醒 =====
-- 每分钟查一次张医生所在医生组、当前科室未上报的传染病诊断。
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_CRBXXTSJG', '1', '传染病上报提醒间隔（分钟）');
insert into ZS_YSZ000 values (61, '内科一组', '2');
insert into ZS_YSZMX0 values (61, 1001, '2');
insert into XT_ICD900 values ('A15.0', '肺结核', '1');
insert into XT_ICD900 values ('A16.2', '肺结核，未经细菌学或组织学证实', '1');
insert into XT_ICD900 values ('B18.1', '慢性乙型病毒性肝炎', '1');
insert into XT_ICD900 values ('I10', '原发性高血压', '0');
-- 内科一病区、内科一组的三个在院病人：陈传一的肺结核未上报，刘传二的乙肝已上报，周传三没有传染病。
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00, YSZID0)
  values (60001, 'Z600001', '陈传一', '男', '19650312', '601', '2024-03-01', '肺结核', 101, 101, 1, '2', 60001, 61);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00, YSZID0)
  values (60002, 'Z600002', '刘传二', '女', '19780621', '602', '2024-03-02', '慢性乙型病毒性肝炎', 101, 101, 1, '2', 60002, 61);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00, YSZID0)
  values (60003, 'Z600003', '周传三', '男', '19520905', '603', '2024-03-03', '原发性高血压', 101, 101, 1, '2', 60003, 61);
insert into BQ_BRZDXX values (60001, 60001, 'A15.0', '肺结核', null);
insert into BQ_BRZDXX values (60002, 60001, 'I10', '原发性高血压', null);
insert into BQ_BRZDXX values (60003, 60002, 'B18.1', '慢性乙型病毒性肝炎', 60001);
insert into BQ_BRZDXX values (60004, 60003, 'I10', '原发性高血压', null);
insert into CR_CRBDJ0 values (60001, 60002, '慢性乙型病毒性肝炎', 'B18.1', '确诊病例', '20240228', 1001, '20240302');
-- ===== 检验、检查危急值临床确认 =====
-- 默认 T 方式（ZS_Observation）：检验危急值取电子病历检验表；确认消息经集成平台（服务替身 /esb）回传 LIS、PACS。
-- 弹出的定时器默认不开（ZS_ZFWJZQR 'N'，没有 ZS_PACSWJZSXJG）；菜单“危急值”下可打开两个确认窗体。
insert into XT_XTCS00 (NAME00, VALUE0, BZ0000) values ('ZS_Observation', 'T', '检验危急值确认方式 M/X/Y/T');
insert into XT_XTCS00 (NAME00, VALUE0, BZ0000) values ('ZS_PTQYLIS', 'Y', '检验危急值确认经集成平台回传');
insert into XT_XTCS00 (NAME00, VALUE0, BZ0000) values ('ZS_PTQYPACS', 'Y', '检查危急值确认经集成平台回传');
insert into XT_XTCS00 (NAME00, VALUE0, BZ0000) values ('ZS_JCPTURL', 'http://127.0.0.1:18080/esb/critical', '集成平台地址（服务替身）');
-- 住院病人（内科一病区）；危急值由李医生开单，内科一病区的医生都可确认
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (5001, 'Z5001', '王建国', '男', '19580312', '12', '2024-05-08', 101, 101, 1, '2', 5001);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (5002, 'Z5002', '刘秀英', '女', '19670821', '15', '2024-05-10', 101, 101, 1, '2', 5002);
insert into JY_WJZTX0 (ID0000, YJDJH0, JYYWID, XMLX00, ZYGHID, REQUID, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00)
  values (5001, 50001, 50001, '0', 5001, null, 101, 1002, '血钾', '钾 6.8 mmol/L（危急值 >6.2）', '2405120001', ora_to_char(ora_sysdate(), 'yyyyMMdd'), '08:15:00');
insert into JY_WJZTX0 (ID0000, YJDJH0, JYYWID, XMLX00, ZYGHID, REQUID, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00)
  values (5002, 50002, 50002, '0', 5002, null, 101, 1002, '血小板计数', '血小板 15×10^9/L（危急值 <20）', '2405120002', ora_to_char(ora_sysdate(), 'yyyyMMdd'), '08:20:00');
insert into JY_WJZTX0 (ID0000, YJDJH0, JYYWID, XMLX00, ZYGHID, REQUID, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00)
  values (5003, 50003, null, '1', 5001, 'CT5003', 101, 1002, '头颅CT平扫', '左侧基底节区急性脑出血，出血量约30ml', null, ora_to_char(ora_sysdate(), 'yyyyMMdd'), '09:05:00');
insert into JY_WJZTX0 (ID0000, YJDJH0, JYYWID, XMLX00, ZYGHID, REQUID, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00)
  values (5004, 50004, null, '1', 5002, 'DR5004', 101, 1002, '胸部正位片', '右侧大量气胸，肺压缩约70%', null, ora_to_char(ora_sysdate(), 'yyyyMMdd'), '09:30:00');
insert into YJ_YW0000 values (50001, '王建国', 5001, 2101, 'Z5001', '0', 101, 1002);
insert into YJ_YW0000 values (50002, '刘秀英', 5002, 2102, 'Z5002', '0', 101, 1002);
insert into YJ_YW0000 values (50003, '王建国', 5001, 3101, 'Z5001', '0', 101, 1002);
insert into YJ_YW0000 values (50004, '刘秀英', 5002, 3102, 'Z5002', '0', 101, 1002);
insert into JY_YW0000 values (50001, 101, null, null);
insert into JY_YW0000 values (50002, 101, null, null);
insert into JY_YW0000_DZBL values (50001, '2405120001', ora_to_char(ora_sysdate(), 'yyyyMMdd'), '08:10:00', '赵检验', '李医生', 50001);
insert into JY_YW0000_DZBL values (50002, '2405120002', ora_to_char(ora_sysdate(), 'yyyyMMdd'), '08:18:00', '赵检验', '李医生', 50002);
insert into JY_JYJG00_DZBL values (50001, '钾(K)', '6.8', 'mmol/L', '3.5-5.3', '危急');
insert into JY_JYJG00_DZBL values (50002, '血小板计数(PLT)', '15', '10^9/L', '125-350', '危急');
-- M 方式：中方 LIS 的危急值（条码号只含数字）、确认回传方式（2：集成平台）、SQL Server 连接与弹出间隔（毫秒）
insert into VW_ZFLIS_JYWJZXX (SECTIONNAME, SAMPLENO, CNAME, PATNO, TECHNICIAN, CHECKER, RECEIVEDATE, SERIALNO, ITEMNO, TESTITEMNAME,
  TESTITEMENAME, REPORTVALUEALL, REFRANGE, RESULTSTATUS, UNIT, DOCTORNAME, DOCTORNO, EXAMINENO, MZZYBZ, ZT0000, KDKS00)
  values ('生化室', '0012', '王建国', 'Z5001', '孙技师', '赵检验', '2024-05-12 08:10:00', '240512001', '01', '钾', 'K', '6.8',
  '3.5-5.3', '危急', 'mmol/L', '李医生', 1002, 'JY240512001', '1', '0', 101);
insert into VW_ZFLIS_JYWJZXX (SECTIONNAME, SAMPLENO, CNAME, PATNO, TECHNICIAN, CHECKER, RECEIVEDATE, SERIALNO, ITEMNO, TESTITEMNAME,
  TESTITEMENAME, REPORTVALUEALL, REFRANGE, RESULTSTATUS, UNIT, DOCTORNAME, DOCTORNO, EXAMINENO, MZZYBZ, ZT0000, KDKS00)
  values ('临检室', '0031', '刘秀英', 'Z5002', '孙技师', '赵检验', '2024-05-12 08:18:00', '240512002', '01', '血小板计数', 'PLT', '15',
  '125-350', '危急', '10^9/L', '李医生', 1002, 'JY240512002', '1', '0', 101);
insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00) values ('危急值确认接口调用配置', '2', '1');
insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00, BZ0000) values ('中方危急值配置', '刷新间隔', '1', '30000');
insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00, BZ0000) values ('中方危急值配置', '服务器IP', '1', '192.0.2.20');
insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00, BZ0000) values ('中方危急值配置', '数据库名', '1', 'ZFLIS');
insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00, BZ0000) values ('中方危急值配置', '用户名', '1', 'emr');
insert into BM_TYZD00 (ZDMC00, MC0000, YXBZ00, BZ0000) values ('中方危急值配置', '密码', '1', 'emr');
-- ===== 菜单特殊项、网址插件、住院病人一览 =====
-- 转院查询统计（V165 本人、V166 全院）：BZ0000 为地址模板，# 代表 &，_rh 医院编码、_dn 医生姓名、_di 医生工号
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_TRANSFERHOAPITALCXTJ', 'Y', 'http://127.0.0.1:18080/referral/query?hospitalCode=_rh#doctorName=_dn#doctorId=_di');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_FZHOSPITALCODE', 'H350101', '转诊平台医院编码');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_BLSXDZ', 'http://127.0.0.1:18080/emr/write', '病历书写页面地址（住院病人一览）');
insert into XT_CJXX00 values ('V_JYJGCX', 'ZhifangLisIntf.dll', 'QueryJyResult', 'Show', null, null, null, '2', '1', 'JH_JYJGCX');
insert into XT_CJXX00 values ('V_FRONT_ZLGL_0018', null, null, 'Show', null, null, null, '2', '1', 'JH_JYBGDY');
insert into XT_CJXX00 values ('V_FRONT_CX_0028', null, null, 'Show', null, null, null, '2', '1', 'JH_CYYZ');
insert into XT_CJXX00 values ('V787', null, null, 'Show', null, null, null, '2', '1', 'JH_CYYZ5');
insert into XT_CJXX00 values ('V_FRONT_CX_0041', null, null, 'Show', null, null, null, '2', '1', 'JH_XTXX');
insert into XT_CJXX00 values ('V_ZYBRYL', 'Inpatient.dll', 'Medical.Resident.Inpatient.FrmMain', 'Show', null, null, '1', '2', '1', 'JH_ZYBRYL');
insert into XT_CJXX00 values ('V165', null, null, 'Show', null, null, null, '2', '1', 'JH_ZYCXTJ');
insert into XT_CJXX00 values ('V166', null, null, 'Show', null, null, null, '2', '1', 'JH_ZYCXTJQY');
insert into XT_CJXX00 values ('V_CFDP', null, 'http://127.0.0.1:18080/prescription/review?userName=:userName&hospitalCode=:hospitalCode&t=:TimeStamp&token=:token', 'URL', null, '处方点评', null, '2', '1', 'JH_CFDP');
insert into XT_CJXX00 values ('V_BSEMR_HLBL', 'BSEMR', 'http://127.0.0.1:18080/bsemr/sso', 'URL', 'nursingRecord', null, null, '2', '1', 'JH_HLBL');
insert into XT_CJXX00 values ('V_YBFWPT', null, 'http://127.0.0.1:18080/ybfw/index', 'URL', null, null, null, '2', '1', 'JH_YBFWPT');
insert into XT_CJXX00 values ('V_YCHZ', null, 'N', 'URL', null, null, null, '2', '1', 'JH_YCHZ');
insert into XT_CJXX00 values ('V0902', null, null, 'Show', null, null, null, '2', '1', 'JH_BZ');
insert into XT_CDXX00 values ('0291', 'V ', '02', '查询', null, 91);
insert into XT_CDXX00 values ('029101', 'V ', '0291', '检验结果查询', 'V_JYJGCX', 1);
insert into XT_CDXX00 values ('029102', 'V ', '0291', '检验报告打印', 'V_FRONT_ZLGL_0018', 2);
insert into XT_CDXX00 values ('029103', 'V ', '0291', '常用医嘱', 'V_FRONT_CX_0028', 3);
insert into XT_CDXX00 values ('029104', 'V ', '0291', '常用医嘱（旧版）', 'V787', 4);
insert into XT_CDXX00 values ('029105', 'V ', '0291', '系统消息', 'V_FRONT_CX_0041', 5);
insert into XT_CDXX00 values ('0292', 'V ', '02', '住院病人一览', 'V_ZYBRYL', 92);
insert into XT_CDXX00 values ('0293', 'V ', '02', '外部系统', null, 93);
insert into XT_CDXX00 values ('029301', 'V ', '0293', '转院查询统计', 'V165', 1);
insert into XT_CDXX00 values ('029302', 'V ', '0293', '转院查询统计（全院）', 'V166', 2);
insert into XT_CDXX00 values ('029303', 'V ', '0293', '处方点评', 'V_CFDP', 3);
insert into XT_CDXX00 values ('029304', 'V ', '0293', '护理病历', 'V_BSEMR_HLBL', 4);
insert into XT_CDXX00 values ('029305', 'V ', '0293', '医保服务平台', 'V_YBFWPT', 5);
insert into XT_CDXX00 values ('029306', 'V ', '0293', '远程会诊', 'V_YCHZ', 6);
insert into XT_CDXX00 values ('0991', 'V ', '09', '帮助', 'V0902', 91);
insert into XT_JSCD00 select 1, CDBH00 from XT_CDXX00 where CDBH00 in ('0291', '029101', '029102', '029103', '029104', '029105', '0292', '0293', '029301', '029302', '029303', '029304', '029305', '029306', '0991');
-- 住院病人：内科一病区两位在院、一位已出院，外科一病区一位在院
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, SXYSXM, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00) values (9001, 'ZY9001', '陈一', '男', '19600101', '01', '2024-03-01', '社区获得性肺炎', '张医生', 101, 101, 1, '2', 90001);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, SXYSXM, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00) values (9002, 'ZY9002', '林二', '女', '19750505', '02', '2024-03-02', '2型糖尿病', '张医生', 101, 101, 1, '2', 90002);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, SXYSXM, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00) values (9003, 'ZY9003', '黄三', '男', '19800808', '03', '2024-02-01', '高血压病', '张医生', 101, 101, 1, '3', 90003);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, SXYSXM, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00) values (9004, 'ZY9004', '吴四', '女', '19900909', '11', '2024-03-03', '急性阑尾炎', '张医生', 102, 102, 1, '2', 90004);
insert into ZS_CYYZ00 values (1001, 101, '0.9%氯化钠注射液 250ml', '250ml', '静脉滴注', 'qd', 35);
insert into ZS_CYYZ00 values (1001, 101, '阿莫西林胶囊 0.25g', '0.5g', '口服', 'tid', 12);
insert into ZS_CYYZ00 values (1001, 102, '头孢呋辛钠 1.5g', '1.5g', '静脉滴注', 'bid', 20);
insert into ZS_CYYZ00 values (1002, 101, '二甲双胍片 0.5g', '0.5g', '口服', 'bid', 50);
insert into XT_XXTZ00 values (1, 'V ', null, null, '系统升级通知', '本周六 22:00 至 23:00 系统升级，请提前保存病历。', '20240301', '09:00:00');
insert into XT_XXTZ00 values (2, 'V ', null, 101, '科室通知', '内科一病区本月病历质控结果已发布。', '20240305', '10:30:00');
insert into XT_XXTZ00 values (3, 'V ', 1001, null, '病历归档提醒', '您有 2 份出院病历待归档。', '20240306', '08:15:00');
insert into XT_XXTZ00 values (4, 'V ', 1002, null, '病历归档提醒', '您有 1 份出院病历待归档。', '20240306', '08:16:00');
insert into XT_XXTZ00 values (5, 'V ', null, 102, '科室通知', '外科一病区周三下午业务学习。', '20240307', '14:00:00');
insert into XT_XXTZ00 values (6, 'N ', null, null, '护理系统通知', '护理系统消息（其他系统）。', '20240307', '15:00:00');
insert into XT_KSJKDZ values (101, 'NK1');
insert into XT_KSJKDZ values (101, 'NK1-JH');
insert into XT_KSJKDZ values (102, 'WK1');
-- ===== 危急值接收和处理 =====
-- 启用危急值接收和处理：主窗口每 30 秒查本科室待处理的危急值，打开“危急值接收和处理”；通知发往服务替身
UPDATE XT_XTCS00 SET VALUE0 = 'Y' WHERE NAME00 = 'ZS_ISUSEWJZCL';
delete from XT_XTCS00 where NAME00 in ('ZS_PACSWJZSXJG', 'ZS_JCPTURL');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_PACSWJZSXJG', '30000', '危急值提醒刷新间隔（毫秒）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_JCPTURL', 'http://127.0.0.1:18080/esb/hl7', '集成平台危急值确认（HL7）地址（服务替身）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFQYRTJCXTWJZ', 'http://127.0.0.1:18080/ruitu/CrisisService', '睿图检查危急值确认服务（服务替身）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_NLWJZFWURL', 'http://127.0.0.1:18080/nalong/WjztxService', '纳龙检查危急值确认服务（服务替身）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_WJZQRYXJYURL', 'http://127.0.0.1:18080/lis/CriticalService', '检验危急值确认服务（服务替身）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFQYYTWJZJK', 'http://127.0.0.1:18080/yitong/risk/feedback', '亿同危急值处理队列（服务替身）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFQYQYWXJK', 'Y', '危急值处理后推送企业微信');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_QYWXURL', 'http://127.0.0.1:18080/qywx/cgi-bin', '企业微信接口地址（服务替身）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_QYWXCORPID', 'ww7a3c0d1e2f', '企业微信企业 ID');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_QYWXSECRET', 'wjz-demo-secret', '企业微信应用密钥');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_QYWXAGENTID', '1000002', '企业微信应用 ID');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_QYWJZBCTX', 'Y', '处理后提示创建危急值病程');

-- 内科一病区的两位病人，一小时前报告的危急值：7001 血钾（未接收）、7002 头颅CT（未接收）；7003 血糖（已指定张医生处理）、7004 心电图（已指定李医生处理）
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, SXYSXM, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00, MRN000)
  values (7001, 'ZY7001', '陈国强', '男', '19620315', '12', '2024-05-06', '慢性肾功能不全', '张医生', 101, 101, 1, '2', 70001, 'BA7001');
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, CSRQ00, RYCWH0, RYRQ00, RYZDMC, SXYSXM, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00, MRN000)
  values (7002, 'ZY7002', '林秀英', '女', '19781102', '15', '2024-05-07', '2型糖尿病', '张医生', 101, 101, 1, '2', 70002, 'BA7002');
insert into BM_ZLZD00 values (7101, null, null);
insert into BM_ZLZD00 values (7102, null, '睿图');
insert into BM_ZLZD00 values (7103, '10', '纳龙');
insert into YJ_YW0000 (YJDJH0, BRXM00, BRID00, ZLXMID, ZYHGHH, KDKSBH, KDYS00) values (70011, '陈国强', 70001, 7101, 'ZY7001', 101, 1001);
insert into YJ_YW0000 (YJDJH0, BRXM00, BRID00, ZLXMID, ZYHGHH, KDKSBH, KDYS00) values (70012, '陈国强', 70001, 7102, 'ZY7001', 101, 1001);
insert into YJ_YW0000 (YJDJH0, BRXM00, BRID00, ZLXMID, ZYHGHH, KDKSBH, KDYS00) values (70013, '林秀英', 70002, 7101, 'ZY7002', 101, 1002);
insert into YJ_YW0000 (YJDJH0, BRXM00, BRID00, ZLXMID, ZYHGHH, KDKSBH, KDYS00) values (70014, '林秀英', 70002, 7103, 'ZY7002', 101, 1002);
-- 时间相对装入时刻（不早于当天零点）：报告 1 小时前，已指定的两条 50 分钟前接收并指定
SET @bj = GREATEST(NOW() - INTERVAL 60 MINUTE, CURDATE()), @fs = GREATEST(NOW() - INTERVAL 58 MINUTE, CURDATE()), @js = GREATEST(NOW() - INTERVAL 50 MINUTE, CURDATE());
insert into JY_WJZTX0 (ID0000, YJDJH0, JYYWID, XMLX00, ZYGHID, REQUID, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00, XXFSRQ, XXFSSJ, DHBGR0, DHBGRQ, DHBGSJ, TZRXM0)
  values (7001, 70011, 700111, '0', 7001, null, 101, 1001, '血钾', '2.1 mmol/L', 'S7001', DATE_FORMAT(@bj, '%Y%m%d'), DATE_FORMAT(@bj, '%H:%i:%s'),
          DATE_FORMAT(@fs, '%Y%m%d'), DATE_FORMAT(@fs, '%H:%i:%s'), 1003, DATE_FORMAT(@fs, '%Y%m%d'), DATE_FORMAT(@fs, '%H:%i:%s'), '检验科周护士');
insert into JY_WJZTX0 (ID0000, YJDJH0, JYYWID, XMLX00, ZYGHID, REQUID, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00, XXFSRQ, XXFSSJ, TZRXM0)
  values (7002, 70012, null, '1', 7001, 'CT7002', 101, 1001, '头颅CT平扫', '左侧基底节区出血', 'CT7002', DATE_FORMAT(@bj, '%Y%m%d'), DATE_FORMAT(@bj, '%H:%i:%s'),
          DATE_FORMAT(@fs, '%Y%m%d'), DATE_FORMAT(@fs, '%H:%i:%s'), '放射科吴医生');
insert into JY_WJZTX0 (ID0000, YJDJH0, JYYWID, XMLX00, ZYGHID, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00, SFZZJS, JSPTBZ, ANJSR0, ANJSRQ, ANJSSJ, SSKSBH, ZDCLR0, QRYS00, QRRQ00, QRSJ00, YSHBRQ, YSHBSJ)
  values (7003, 70013, 700131, '0', 7002, 101, 1002, '血糖', '1.8 mmol/L', 'S7003', DATE_FORMAT(@bj, '%Y%m%d'), DATE_FORMAT(@bj, '%H:%i:%s'), '0', '住院医生站', 1002,
          DATE_FORMAT(@js, '%Y%m%d'), DATE_FORMAT(@js, '%H:%i:%s'), 101, 1001, 1002, DATE_FORMAT(@js, '%Y%m%d'), DATE_FORMAT(@js, '%H:%i:%s'), DATE_FORMAT(@js, '%Y%m%d'), DATE_FORMAT(@js, '%H:%i:%s'));
insert into JY_WJZTX0 (ID0000, YJDJH0, JYYWID, XMLX00, ZYGHID, REQUID, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00, SFZZJS, JSPTBZ, ANJSR0, ANJSRQ, ANJSSJ, SSKSBH, ZDCLR0, QRYS00, QRRQ00, QRSJ00, YSHBRQ, YSHBSJ)
  values (7004, 70014, null, '1', 7002, 'ECG7004', 101, 1002, '常规心电图', '心室颤动', 'ECG7004', DATE_FORMAT(@bj, '%Y%m%d'), DATE_FORMAT(@bj, '%H:%i:%s'), '0', '住院医生站', 1001,
          DATE_FORMAT(@js, '%Y%m%d'), DATE_FORMAT(@js, '%H:%i:%s'), 101, 1002, 1001, DATE_FORMAT(@js, '%Y%m%d'), DATE_FORMAT(@js, '%H:%i:%s'), DATE_FORMAT(@js, '%Y%m%d'), DATE_FORMAT(@js, '%H:%i:%s'));
insert into BM_TYZD00 (ZDMC00, MC0000, DJ0000, YXBZ00) values ('危急值处理', '危急值处理释放时间', 10, '1');
insert into ZS_BLMB01 values (7001, '危急值病程记录（检验）', 1, '住院医师', '3N', '20240101', '09:00:00', 1001, '张医生', '{日期} 接检验科危急值报告：{项目} {结果}。处理：', '1');
insert into ZS_BLMB01 values (7002, '危急值病程记录（检查）', 1, '住院医师', '3N', '20240101', '09:05:00', 1001, '张医生', '{日期} 接医技科室危急值报告：{项目} 提示 {结果}。处理：', '1');
-- ===== 消息提醒、锁屏与危急值轮询 =====
-- 开启：底部状态栏（查看消息、切换科室）、消息中心、危急值 M 方式（CheckMsg）、新病人提醒、密码到期提醒（60 秒）、
-- 空闲自动锁屏（分钟数为用户参数 XT_AUTOLOCKTIME，张医生 30）.
UPDATE XT_XTCS00 SET VALUE0 = 'Y' WHERE NAME00 = 'ZS_ZXSTSFBQKYHMM';
UPDATE XT_XTCS00 SET VALUE0 = 'Y' WHERE NAME00 = 'ZS_SFXTZMXXSSTX';
UPDATE XT_XTCS00 SET VALUE0 = 'M' WHERE NAME00 = 'ZS_ZFWJZQR';
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFXBRTX', 'Y', '新病人提醒');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFKQJBSSMMTHTX', '60', '密码到期提醒间隔（秒）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ZDGBCXSZ', 'Y', '空闲自动锁屏');
-- 病人：10001、10002 今日入内科一病区（新病人），10003 外科一病区在院（有危急值），10004、10005 已出院（病历借出）.
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, RYZDMC, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (10001, 'Z10001', '陈小明', '男', '01', ora_to_char(ora_sysdate(), 'yyyy-MM-dd'), '社区获得性肺炎', 101, 101, 1, '2', 10001);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, RYZDMC, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (10002, 'Z10002', '林秀英', '女', '02', ora_to_char(ora_sysdate(), 'yyyy-MM-dd'), '2型糖尿病', 101, 101, 1, '2', 10002);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, RYZDMC, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (10003, 'Z10003', '黄建国', '男', '05', ora_to_char(ora_sysdate() - 2, 'yyyy-MM-dd'), '急性肾损伤', 102, 102, 1, '2', 10003);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, RYZDMC, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (10004, 'Z10004', '郑桂兰', '女', '08', '2024-03-02', '冠心病', 101, 101, 1, '3', 10004);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, RYZDMC, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (10005, 'Z10005', '吴志强', '男', '11', '2024-05-16', '慢性阻塞性肺疾病', 101, 101, 1, '3', 10005);
-- 检验危急值：黄建国两条未处理（未指定处理人），一条已处理.
insert into JY_WJZTX0 (ID0000, YJDJH0, XMLX00, ZYGHID, FLAG00, SFZZJS, SFTXBQ, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00)
  values (10001, 100001, '0', 10003, '0', '0', '1', 102, 1001, '血钾', '6.8 mmol/L（危急值 >6.2）', 'S10001', ora_to_char(ora_sysdate(), 'yyyymmdd'), '08:30:00');
insert into JY_WJZTX0 (ID0000, YJDJH0, XMLX00, ZYGHID, FLAG00, SFZZJS, SFTXBQ, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00)
  values (10002, 100002, '0', 10003, '0', '0', '1', 102, 1001, '血小板计数', '18×10^9/L（危急值 <20）', 'S10002', ora_to_char(ora_sysdate(), 'yyyymmdd'), '08:31:00');
insert into JY_WJZTX0 (ID0000, YJDJH0, XMLX00, ZYGHID, FLAG00, SFZZJS, SFTXBQ, KDKSBH, KDYS00, ZLXMJC, ZY0000, YWID00, BJRQ00, BJSJ00)
  values (10003, 100003, '0', 10003, '1', '1', '1', 102, 1001, '血钠', '118 mmol/L（危急值 <120）', 'S10003', ora_to_char(ora_sysdate() - 1, 'yyyymmdd'), '15:10:00');
-- 消息中心：1 全院、2 内科一病区（提醒到查看为止），3 全院每次登录只提醒一次，4 外科一病区，5 只给李医生，6 已过期.
insert into XT_XXZX00 values (1, '关于开展运行病历质量专项检查的通知', '医务科将于本周四起抽查各病区运行病历，请各位医生按时完成病程记录。', '医务科', ora_to_char(ora_sysdate(), 'yyyymmdd'), '08:00:00', null, null, null, 'Y');
insert into XT_XXZX00 values (2, '内科一病区本周业务学习安排', '周三 12:30 示教室：社区获得性肺炎诊治指南解读。', '内科一病区', ora_to_char(ora_sysdate(), 'yyyymmdd'), '08:10:00', 101, null, null, 'Y');
insert into XT_XXZX00 values (3, '系统升级公告', '今晚 22:00 至 23:00 电子病历系统升级，期间请暂停书写。', '信息科', ora_to_char(ora_sysdate(), 'yyyymmdd'), '08:20:00', null, null, ora_to_char(ora_sysdate() + 1, 'yyyymmdd'), 'N');
insert into XT_XXZX00 values (4, '外科一病区手术排班调整', '下周起择期手术排班见科室公告栏。', '外科一病区', ora_to_char(ora_sysdate(), 'yyyymmdd'), '08:30:00', 102, null, null, 'Y');
insert into XT_XXZX00 values (5, '请补签出院病历', '您有 2 份出院病历未签名。', '病案室', ora_to_char(ora_sysdate(), 'yyyymmdd'), '08:40:00', null, 1002, null, 'Y');
insert into XT_XXZX00 values (6, '上月质控结果公示', '已过有效期。', '质控科', ora_to_char(ora_sysdate() - 30, 'yyyymmdd'), '09:00:00', null, null, ora_to_char(ora_sysdate() - 1, 'yyyymmdd'), 'Y');
-- 审方：陈小明的处方提交 25 分钟未审（提醒），3 分钟的和已审的不提醒.
insert into ZS_CFDP00 values (1, 10001, '阿莫西林克拉维酸钾片 0.457g bid', 1001, ora_to_char(ora_sysdate() - 25/1440, 'yyyymmdd'), ora_to_char(ora_sysdate() - 25/1440, 'HH24:mi:ss'), '0');
insert into ZS_CFDP00 values (2, 10002, '二甲双胍缓释片 0.5g qd', 1001, ora_to_char(ora_sysdate() - 3/1440, 'yyyymmdd'), ora_to_char(ora_sysdate() - 3/1440, 'HH24:mi:ss'), '0');
insert into ZS_CFDP00 values (3, 10002, '阿卡波糖片 50mg tid', 1001, ora_to_char(ora_sysdate() - 40/1440, 'yyyymmdd'), ora_to_char(ora_sysdate() - 40/1440, 'HH24:mi:ss'), '1');
-- 密码：张医生 85 天前修改、有效 90 天（5 天后到期），李医生 10 天前修改.
insert into XT_YHMMXX values (1001, ora_to_char(ora_sysdate() - 85, 'yyyymmdd'), 90);
insert into XT_YHMMXX values (1002, ora_to_char(ora_sysdate() - 10, 'yyyymmdd'), 90);
-- 病历借阅：张医生借出两份，一份授权昨日到期、一份明日到期.
insert into ZS_BLJYXX (JYID00, ZYID00, JYR000, JYRQ00, SQDQRQ, ZT0000) values (1, 10004, 1001, ora_to_char(ora_sysdate() - 10, 'yyyymmdd'), ora_to_char(ora_sysdate() - 1, 'yyyymmdd'), '4');
insert into ZS_BLJYXX (JYID00, ZYID00, JYR000, JYRQ00, SQDQRQ, ZT0000) values (2, 10005, 1001, ora_to_char(ora_sysdate() - 2, 'yyyymmdd'), ora_to_char(ora_sysdate() + 1, 'yyyymmdd'), '4');
-- ===== Sign-in routes and the dialogs after login =====
-- 登录方式与登录后提醒的开关，演示库中都关着（正常启动不变）；打开时的效果见 tests/SignInTests.cs。
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFQYSZZS', 'N', '启用数字证书：插着 CA UKey 时先选证书登录或密码登录');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_DLSFQYCARZ', 'N', '登录时选择证书登录或密码登录');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_YZSFXYCARZ', 'N', 'CA 签名：Y 全院，或 ,科室编号, 列表');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_RCASEWMZDSQ', 'N', '登录后扫码授权自动签名');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_CARZLX', 'N', 'CA 类型：N 医网签二维码，W 网证通，S 深圳CA');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_CXQMSJSJ', '1000', '查询签名授权结果间隔（毫秒）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_YWQFWDZ', 'http://127.0.0.1:18080/ywq/', '医网签服务地址（服务替身）');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFXSYBTZXX', 'N', '登录后显示医保提示信息');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_SFTSSXLJYP', 'N', '登录后提示本科室失效药品');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_DLSSFTSWGHBL', 'N', '登录时提示借阅未归还的病历');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_ZRBRLCTX', 'N', '登录时提示入院满四天的病人');
INSERT INTO XT_XTCS00 (NAME00, VALUE0, BZ0000) VALUES ('ZS_QYXGHSJCTX', 'N', '登录时提示新冠核酸检测复查');

-- 1004 赵主任（医疗组账号，卡号 WJW004，密码 123）有两个子工号，登录后选择
insert into BM_YGBM00 values (1004, '赵主任', 'WJW004', '202cb962ac59075b964b07152d234b70', '', 101, 'ZZR', '13800000004');
insert into XT_YHKSQX values (1004, 'V ', 101);
insert into XT_YHJS00 values (1004, 1);
insert into BM_YGZGH0 values (1004, '赵一', 1);
insert into BM_YGZGH0 values (1004, '赵二', 2);

-- 数字证书：张医生的证书在 CA UKey 替身（out/CAKey.ini）里，OpenID 已开通医网签；李医生的证书未开通（OPENID '1'）
insert into BM_SZZSXX values (1001, '5A3C00010001', '1', 'OPENID-WJW001');
insert into BM_SZZSXX values (1002, '5A3C00010002', '1', '1');

-- 内科一病区在院病人：8801 入院满四天，8802 入院十天，8803 昨天入院
insert into BM_BRXXB0 values (8801, '13900008801');
insert into BM_BRXXB0 values (8802, '13900008802');
insert into BM_BRXXB0 values (8803, '13900008803');
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (8801, 'Z0008801', '王小明', '男', '01', ora_to_char(ora_sysdate() - 4, 'yyyy-mm-dd'), 101, 101, 1, '21', 8801);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (8802, 'Z0008802', '李小红', '女', '02', ora_to_char(ora_sysdate() - 10, 'yyyy-mm-dd'), 101, 101, 1, '21', 8802);
insert into ZY_BRXXB0 (ZYID00, ZYH000, XM0000, XB0000, RYCWH0, RYRQ00, DQKS00, RZKS00, ZRZYBZ, BRZT00, BRID00)
  values (8803, 'Z0008803', '陈大华', '男', '03', ora_to_char(ora_sysdate() - 1, 'yyyy-mm-dd'), 101, 101, 1, '21', 8803);

-- 核酸：王小明昨天到复查日期，李小红五天后复查
insert into ZS_HSJCJL values (8801, ora_to_char(ora_sysdate() - 8, 'yyyymmdd'), '阴性', ora_to_char(ora_sysdate() - 1, 'yyyymmdd'));
insert into ZS_HSJCJL values (8802, ora_to_char(ora_sysdate() - 2, 'yyyymmdd'), '阴性', ora_to_char(ora_sysdate() + 5, 'yyyymmdd'));

-- 张医生借阅的病历：李小红的已借六天未还，陈大华的昨天借出，王小明的已归还（'5'）
insert into ZS_BLJYXX (JYID00, ZYID00, JYR000, JYRQ00, ZT0000) values (11, 8802, 1001, ora_to_char(ora_sysdate() - 6, 'yyyymmdd'), '4');
insert into ZS_BLJYXX (JYID00, ZYID00, JYR000, JYRQ00, ZT0000) values (12, 8803, 1001, ora_to_char(ora_sysdate() - 1, 'yyyymmdd'), '4');
insert into ZS_BLJYXX (JYID00, ZYID00, JYR000, JYRQ00, ZT0000) values (13, 8801, 1001, ora_to_char(ora_sysdate() - 10, 'yyyymmdd'), '5');

-- 医保通知：两条有效，一条已失效
insert into ZS_YBTZXX values (1, '关于医保目录外项目告知的通知', '使用医保目录外药品、耗材及诊疗项目前，须告知病人并签署知情同意书。', ora_to_char(ora_sysdate() - 3, 'yyyymmdd'), '1');
insert into ZS_YBTZXX values (2, '医保病人出院结算提醒', '医保病人出院前请核对诊断编码与医保限定支付范围。', ora_to_char(ora_sysdate() - 20, 'yyyymmdd'), '1');
insert into ZS_YBTZXX values (3, '旧版结算清单停用通知', '已停用。', ora_to_char(ora_sysdate() - 400, 'yyyymmdd'), '0');

-- 病区基数药品：内科一病区两种已过期、一种在有效期内；外科一病区一种已过期
insert into BQ_JSYPKC values (101, '注射用头孢曲松钠', '1g', 'B2301', ora_to_char(ora_sysdate() - 1, 'yyyymmdd'), 5, '支');
insert into BQ_JSYPKC values (101, '盐酸肾上腺素注射液', '1ml:1mg', 'B2207', ora_to_char(ora_sysdate() - 30, 'yyyymmdd'), 2, '支');
insert into BQ_JSYPKC values (101, '0.9%氯化钠注射液', '250ml', 'B2412', ora_to_char(ora_sysdate() + 300, 'yyyymmdd'), 20, '袋');
insert into BQ_JSYPKC values (102, '地塞米松磷酸钠注射液', '1ml:5mg', 'B2210', ora_to_char(ora_sysdate() - 5, 'yyyymmdd'), 3, '支');

-- Demo data of a small hospital for the HIS database (db/schema.sql): stand-in for the hospital's Oracle data, loaded by
-- stubs/db.sh with sql_mode=ORACLE.

-- System parameters (keys and meanings: shared/GAPS.md §8).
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
insert into XT_CJXX00 values ('V_PACSWJZ', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmPacsWjz', 'Show', null, null, '1', '2', '1', 'JH_PACSWJZ');
insert into XT_CJXX00 values ('V_JYWJZQR', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmDisplayCrisisValue', 'Show', null, null, null, '2', '1', 'JH_JYWJZQR');
insert into XT_CJXX00 values ('V_JCWJZQR', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmPacsCrisisValue', 'Show', null, null, null, '2', '1', 'JH_JCWJZQR');
insert into XT_CJXX00 values ('V_CRBTX', 'Medical.Resident.Main.exe', 'Medical.Resident.Main.FrmDisplayCrbReport', 'Show', null, null, null, '2', '1', 'JH_CRBTX');
insert into XT_CJXX00 values ('V634', 'Medical.Resident.Main.exe', 'Medical.Resident.Login.FrmLogin', 'ShowDialog', null, null, null, '2', '1', 'JH_QHKS');
insert into XT_CJXX00 values ('V_BLCX', 'BLCX.dll', 'Medical.Resident.BLCX.FrmMain', 'Show', null, null, null, '2', '1', 'JH_BLCX');

-- ===== 菜单（三级：一级目录、二级功能或目录、三级功能） =====
insert into XT_CDXX00 values ('01', 'V ', null, '危急值', null, 1);
insert into XT_CDXX00 values ('0101', 'V ', '01', '检查危急值提醒', 'V_PACSWJZ', 1);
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
insert into XT_CJXX00 values ('V_ZYBRYL', 'Inpatient.dll', 'Medical.Resident.Inpatient.FrmMain', 'Show', null, null, null, '2', '1', 'JH_ZYBRYL');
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

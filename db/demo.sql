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

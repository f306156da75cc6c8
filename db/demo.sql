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
insert into BM_TYZD00 values ('危急值处理', '危急值处理释放时间', '10', '1');
insert into ZS_BLMB01 values (7001, '危急值病程记录（检验）', 1, '住院医师', '3N', '20240101', '09:00:00', 1001, '张医生', '{日期} 接检验科危急值报告：{项目} {结果}。处理：', '1');
insert into ZS_BLMB01 values (7002, '危急值病程记录（检查）', 1, '住院医师', '3N', '20240101', '09:05:00', 1001, '张医生', '{日期} 接医技科室危急值报告：{项目} 提示 {结果}。处理：', '1');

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

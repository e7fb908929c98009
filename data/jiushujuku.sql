-- An older database (version 9.95) to try the version upgrade (版本升级) on: the schema plus a few
-- units, goods, specs, remarks, users, deposits, settings, login log, black-box and weighing records.
-- Run after the schema on a new file:
--   sqlite3 /tmp/jiu.mdb < data/schema.sql && sqlite3 /tmp/jiu.mdb < data/jiushujuku.sql
UPDATE gongsi SET banbenhao='9.95', gongsiname='旧版称重公司', morenbangdan='Bangdan933', chehaoname='车牌',
  taitou='旧版过磅单', kgdun='吨', qiyongxp='1', renqing11='1', picibangdan='Picier2', bei11='5',
  bei22=2, bei33=3, bei44=4, zuida=41, pici=7, siji='1', qiyonglingdan='1';
UPDATE Color SET maozhongR='10', pizhongR='20', beijingR='30', zhinengtaitou='旧版报表';
UPDATE liushuihao SET liushuihao='0000041', liushuihao2='0000009';

INSERT INTO danwei (danweiname, danweileibie, yukuan) VALUES ('华东建材', '客户', 500), ('城西砂石', '供货', 0);
INSERT INTO guige (name, leibie, jine) VALUES ('大车', '车型', 20), ('小车', '车型', 10);
INSERT INTO bei1 (name, leibie) VALUES ('一号库', '');
INSERT INTO bei2 (bei2name, bei2leibie) VALUES ('夜班', '');
INSERT INTO pinming (pinmingname, pinmingleibie, pinmingdanjia, koulv) VALUES ('黄沙', '砂石', 35, 1.5), ('石子', '砂石', 40, 0);
DELETE FROM pass;
INSERT INTO pass (name, pass, shanchu, xiugai, zonghe, tongxun, beifen, bangdan, lingkou, yucun)
VALUES ('管理员', '123', '1', '1', '1', '1', '1', '1', '1', '1'),
       ('司磅员', '456', '0', '0', '0', '0', '0', '1', '0', '0');
INSERT INTO yucunkuan (danwei, yukuan, bencicunkuan, shangciyue, tixing, cunkuanriqi, caozuoyuan, beizhu, biaozhi)
VALUES ('华东建材', 500, 500, 0, 100, '2025-05-30 09:00:00', '管理员', '首次存款', '1');
INSERT INTO denglurizhi (name, dengluriqi, tuichuriqi, cheshu, gongzuoxiaoshi, jine, beizhu, zhuangtai, bianhao, qita)
VALUES ('司磅员', '2025-06-01 07:55:00', '2025-06-01 18:05:00', 2, 10, 60, '', '交班', '20250601075500', 0);
INSERT INTO chengzhong1 (liushuihao, zhongliang, chengzhongshijian, zhuangtai, chenghao, sibang, beiyong1)
VALUES ('2025-06-01 0000040', 32150, '2025-06-01 08:10:00', '毛重', '1', '司磅员', '');
INSERT INTO chengzhong2 (liushuihao, zhongliang, chengzhongshijian, zhuangtai, chenghao, sibang, beiyong1)
VALUES ('2025-06-01 0000041', 12020, '2025-06-01 08:40:00', '皮重', '2', '司磅员', '');

INSERT INTO chengzhong (liushuihao, chehao, pinming, danwei, maozhong, pizhong, jingzhong, maozhongsibang, pizhongsibang,
  maozhongshijian, pizhongshijian, riqi, daxie, zhefangxishu, fangliang, feiyong, wancheng, zhongliang, lingkoupinming,
  shijikouliang, lingkou, shizhong, danjia, bei1, feiyong2, bei2, guige, erpdouble, zhenghao, fahuoyuan, jinedaxie)
VALUES
 ('2025-06-01 0000040', '京A12345', '黄沙', '华东建材', 32150, 12100, 20050, '司磅员', '司磅员',
  '2025-06-01 08:10:00', '2025-06-01 08:35:00', '2025-06-01 08:35:00', '', '0', '0', 20, '1', '0', '',
  300, '300', 19750, '35', '一号库', 691.25, '夜班', '大车', 1, '', '20250601075500', ''),
 ('2025-06-01 0000041', '京B67890', '石子', '城西砂石', 25020, 12020, 13000, '司磅员', '司磅员',
  '2025-06-01 08:20:00', '2025-06-01 08:40:00', '2025-06-01 08:40:00', '', '0', '0', 10, '1', '0', '',
  0, '0', 13000, '40', '', 520, '', '小车', 0, '', '20250601075500', ''),
 ('25-06-01预存 00001', '华东建材', '预存款', '华东建材', 0, 0, 0, '管理员', '管理员',
  '2025-05-30 09:00:00', '2025-05-30 09:00:00', '2025-05-30 09:00:00', '', '0', '0', 0, '4', '0', '',
  5, '5', 5, '0', '', 5, '', '', 0, '', '', '');

-- Minimal seed: the menu rows for every right the pages check, one administrator holding every menu,
-- and the settings row.

insert into sys_menu (menu_id, menu_name, parent_id, menu_lv, remark, sort) values
    ('1', '全部功能', null, 0, '', 0),
    ('101', '内容策略', '1', 1, 'GwStrategy.aspx', 1),
    ('1011', '添加内容策略', '101', 2, 'GwStrategyUpdate.aspx', 2),
    ('1012', '修改内容策略', '101', 2, 'GwStrategyUpdate.aspx', 3),
    ('1014', '删除内容策略', '101', 2, 'GwStrategyUpdate.aspx', 4),
    ('102', '全局审核', '1', 1, 'gwauditcache.aspx', 5),
    ('104', '系统账号', '1', 1, 'SysUser.aspx', 6),
    ('107', '系统设置', '1', 1, 'Setting.aspx', 7),
    ('201', '接入点', '1', 1, 'GwAp.aspx', 8),
    ('202', '通道', '1', 1, 'GwOp.aspx, GwOpStop.aspx', 9),
    ('301', '客户', '1', 1, 'GwClient.aspx', 10),
    ('302', 'SP账号与产品', '1', 1, 'GwSp.aspx, GwProduct.aspx', 11),
    ('3022', 'SP扣费日志', '302', 2, 'GwSpChargeLog.aspx', 12),
    ('401', '下行短信', '1', 1, 'GwSm.aspx, GwDm.aspx', 13),
    ('403', '上行短信', '1', 1, 'GwRm.aspx', 14),
    ('502', '统计报表', '1', 1, 'GwStatis.aspx, GwStatisV3.aspx, GwStatisRefund.aspx', 15);

insert into sys_user (account, password, real_name) values ('admin', 'admin', '管理员');
insert into sys_user_menu (user_id, menu_id) select u.user_id, m.menu_id from sys_user u, sys_menu m where u.account = 'admin';

insert into gw_setting (gw_name) values ('短信网关');

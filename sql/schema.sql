-- Schema of the console's database (PostgreSQL). Loaded into an empty database.

create table sys_user (
    user_id serial primary key,
    account varchar(50) not null unique,
    password varchar(100) not null,
    real_name varchar(50),
    mobile varchar(50),
    email varchar(100),
    mobile_flag int not null default 0,
    email_flag int not null default 0,
    client_ip varchar(50),
    is_verification int not null default 0,
    client_id int,
    create_time timestamp not null default now()
);

create table sys_menu (
    menu_id varchar(20) primary key,
    menu_name varchar(50) not null,
    parent_id varchar(20),
    menu_lv int not null default 0,
    remark varchar(200),
    sort int not null default 0
);

-- The rights a user holds.
create table sys_user_menu (
    user_id int not null,
    menu_id varchar(20) not null,
    primary key (user_id, menu_id)
);

-- Targets that narrow a right to some ids (channels, black pools); none means the right is not narrowed.
create table sys_user_target (
    user_id int not null,
    menu_id varchar(20) not null,
    target_id varchar(50) not null,
    primary key (user_id, menu_id, target_id)
);

create table gw_ap (
    ap_id int primary key,
    ap_name varchar(50) not null,
    ap_port int not null default 0,
    access_code varchar(50),
    alarm_data text
);

-- A channel; current_rate and remark are written by the gateway core. price is in thousandths of a yuan.
-- status: 0 stopped, 1 running. alarm_data: JSON with opOutThreshold, opReportRatioThreshold, opSuccessRatioThreshold.
create table gw_op (
    op_id int primary key,
    op_name varchar(50) not null,
    access_code varchar(50),
    user_name varchar(50),
    password varchar(50),
    sp_id varchar(50),
    max_conn int not null default 1,
    ext_params varchar(500),
    class_name varchar(200),
    local_port int not null default 0,
    server_ip varchar(50),
    server_port int not null default 0,
    threshold int not null default 0,
    split_mode int not null default 0,
    clear_fix_mode int not null default 0,
    udhi_mode int not null default 0,
    msg_format int not null default 0,
    price int not null default 0,
    max_accesscode_length int not null default 21,
    black_pool_id int,
    status int not null default 0,
    current_rate int not null default 0,
    remark text,
    alarm_data text
);

create table gw_op_group (
    group_id serial primary key,
    group_name varchar(50) not null,
    group_data text not null default '[]'
);

-- A black pool: its numbers are in gw_black_mobile; mobile_segment is its number segment text.
create table gw_black_pool (
    pool_id serial primary key,
    pool_name varchar(50) not null,
    mobile_segment text
);

create table gw_black_mobile (
    pool_id int not null,
    mobile varchar(30) not null,
    primary key (pool_id, mobile)
);

create table gw_client (
    client_id varchar(50) primary key,
    client_name varchar(100) not null
);

create table gw_sp (
    sp_id varchar(50) primary key,
    client_id varchar(50),
    ap_id int,
    balance numeric(14, 2) not null default 0,
    price numeric(10, 4) not null default 0,
    charge_type int not null default 0,
    client_ip varchar(200),
    threshold int not null default 0,
    password varchar(50)
);

create table gw_product_class (
    id serial primary key,
    name varchar(50) not null
);

create table gw_product (
    id serial primary key,
    name varchar(100) not null,
    instructions varchar(500),
    classes int,
    parent_id int,
    is_default int not null default 0,
    is_enable int not null default 1,
    sort int not null default 0,
    op_group_id int,
    api_sp_xh_id int,
    giving_num int not null default 0,
    remark varchar(500)
);

-- Products assigned to a client.
create table gw_client_product (
    client_id varchar(50) not null,
    product_id int not null,
    primary key (client_id, product_id)
);

create table sys_xh (
    xh_id serial primary key,
    xh_name varchar(50) not null
);

create table gw_diverter (
    diverter_id serial primary key,
    diverter_name varchar(50) not null
);

create table gw_strategy (
    strategy_id serial primary key,
    strategy_name varchar(100) not null,
    word_list text,
    pattern_list text
);

-- One row: the gateway's settings.
create table gw_setting (
    gw_name varchar(100),
    copy_rights varchar(200),
    welcome_message varchar(200),
    black_mo_content varchar(1000),
    sms_user_id varchar(50),
    sms_account varchar(50),
    sms_password varchar(50),
    sms_ext_no varchar(50),
    sms_mt_url varchar(200),
    smtp_server varchar(100),
    smtp_port varchar(10),
    smtp_sender_address varchar(100),
    smtp_username varchar(100),
    smtp_password varchar(100),
    smtp_ssl boolean not null default false
);

-- The message log that the gateway core writes: one row a message.
-- AP_RESULT: 0 not forwarded, 1 submit failed, 2 rejected; OP_RESULT: 2 silent, 3 silent towards the AP, 4 delivered, 5 failed.
create table gw_sm (
    ap_mid varchar(50) not null,
    client_id varchar(50),
    sp_id varchar(50),
    ap_id int,
    op_id int,
    op_name varchar(50),
    access_code varchar(50),
    mobile varchar(30),
    pk_number int not null default 1,
    pk_total int not null default 1,
    ap_fee_count int not null default 1,
    op_fee_count int not null default 1,
    tpudhi int not null default 0,
    priority int not null default 0,
    msg_format int not null default 8,
    msg_length int not null default 0,
    ap_result int,
    op_mid varchar(50),
    op_result int,
    ap_submit_time timestamp not null,
    op_submit_time timestamp,
    op_deliver_time timestamp,
    msg_content varchar(1000),
    stat varchar(20),
    out_time int
);
create index gw_sm_ap_submit_time on gw_sm (ap_submit_time);

-- Alarms that the gateway core raises and recovers.
create table gw_alarm_log (
    alarm_id serial primary key,
    alarm_type varchar(50) not null,
    content text,
    alarm_time timestamp not null default now(),
    is_recovered int not null default 0,
    recover_time timestamp,
    recover_detail text
);

-- 媒介关系数据库（PostgreSQL）：程序 SQL 中用到的表和视图。
-- 可重复执行：先删除再建立。列类型按程序中的连接与比较选定：
--   编号与带引号的常量比较、也与不带引号的数字比较的列用 int（如 resource_id、iid、mygroup、attentionid）；
--   只与带引号的常量比较的编号用 varchar（成员、部门、客户、行业、机构、交往编号）。
set client_min_messages = warning;

drop view if exists viewallmemberid, viewalldept, viewallindustry, viewallclient, ctabmemberdept, ctabmemberindept,
    nviewcommunication, nviewcommunicationpro, nviewcommunicationall, nviewcommunicationtime cascade;
drop table if exists tabmember, taborgan, ctabtrial, tabclient, tabproject, tabindustry, tabdict, updatelog,
    ctabresource_person, ctabresource_organization, ctabresource_query, ctabresource_publish, ctabresource_attention, ctabattention, ctabclienttoattention, ctabmyquanzilist,
    ctabresource_othercolumn, ctabresource_other, ctabbank, ctabresource_bank,
    tableextendwriter, ctabwritertype, ctabpublishmode, ctabauthor, ctabprojwtdetail,
    ctaborganization, ctaborganization_media, mediasubdivision,
    ctaborganizationarraydate, ctaborganizationframework, ctaborganizationpublishexample,
    ctabcommunication, ctabcommunication_event,
    ctabmygroup, ctabmygroupproperties, ctabmembercollectionresource, ctabmembercollectionorganization,
    ctabauditsheet, ctabauditreason, ctabdownloadaudit cascade;
drop sequence if exists ctaborganization_seq, ctabcommunication_seq cascade;

-- ---------------------------------------------------------------- 成员、部门、客户、字典
-- 成员（ClassMember 按编号取类别、姓名、邮件）
create table tabmember (
    id varchar primary key, name varchar, deptid varchar, category varchar, email varchar, company varchar);
-- 部门
create table taborgan (id varchar primary key, name varchar, class int default 2);
-- 可用“我的收藏”的试用成员
create table ctabtrial (memberid varchar primary key);
create table tabclient (id varchar primary key, name varchar, fullname varchar, industryid09 varchar);
-- 项目（clientid 为客户编号；交往的 remark 记项目编号）
create table tabproject (id varchar primary key, name varchar, clientid varchar);
create table tabindustry (industryid varchar primary key, industryname varchar);
-- 省市字典：省份 parentcode 为空，城市 parentcode 为省份编码
create table tabdict (dictcode varchar primary key, dictname varchar, parentcode varchar);
create table updatelog (
    id serial primary key, type varchar, tablecname varchar, tableename varchar, objectid varchar, objectname varchar,
    flag int default 0, update_id varchar, update_ip varchar, update_time timestamp default now());

create view viewallmemberid as
    select m.id, m.name, m.deptid, o.name as deptname, m.category, m.email from tabmember m left join taborgan o on o.id = m.deptid;
create view ctabmemberdept as
    select m.id as memberid, m.name, m.deptid, o.name as deptname, m.company from tabmember m left join taborgan o on o.id = m.deptid;
create view ctabmemberindept as select memberid, deptname as name from ctabmemberdept;
create view viewalldept as select id, name from taborgan;
create view viewallindustry as select industryid as id, industryname as name from tabindustry;
create view viewallclient as select id, name from tabclient;

-- ---------------------------------------------------------------- 联系人（记者、作者）
create table ctabresource_person (
    resource_id serial primary key, resourcename varchar, penname varchar, sex varchar, birthday varchar,
    duty varchar, department varchar, positionsort varchar, tel_o varchar, tel_h varchar, mobile varchar,
    smalltel varchar, imnumber varchar, qq varchar, fax varchar, email varchar, address_o varchar, postcode_o varchar,
    address_h varchar, postcode_h varchar, nativeplace varchar, marriage varchar, englishlevel varchar,
    blogaddress varchar, photo varchar, attention varchar, remark varchar, intro varchar, introe varchar,
    linkclient varchar, linkman varchar, cooperation varchar, alignment varchar, communicationtime varchar,
    mpublish_count int default 0, mevent_count int default 0, mmaintain_count int default 0, vip int default 0,
    tablename varchar default 'reporter', del int default 0, ischeckflag int default 0,
    insert_id varchar, insert_ip varchar, insert_time timestamp default now(), update_id varchar, update_time timestamp);
-- 联系人与机构的绑定（userid 为绑定人）
create table ctabresource_organization (
    id serial primary key, resourceid int, organizationid varchar, inserttime timestamp default now(), userid varchar);
-- 联系人资料的每次查看（最近查询的联系人）
create table ctabresource_query (id serial primary key, resourceid int, querytime timestamp default now());
-- 联系人发稿：publishcount > 0 为已刊，否则拟刊；mode 为发稿类型（策划、专栏）；status '已付' 为已付款
create table ctabresource_publish (
    id serial primary key, resourceid int, publishtitle varchar, publishspace varchar, publishdate varchar,
    communicate varchar, unitprice varchar, publishcount int default 0, pay varchar, payee varchar, paydate varchar,
    status varchar, mode varchar);
-- 关注行业及联系人的关注
create table ctabattention (id serial primary key, attention varchar);
create table ctabresource_attention (id serial primary key, resourceid int, attentionid int);
create table ctabclienttoattention (
    id serial primary key, clientid varchar, attentionid int, inserttime timestamp default now(), userid varchar);
-- 联系人所在的圈子：quanzitypeid 为 项目、部门、员工、客户、行业，quanzivalueid 为其编号；isdel 1 为已移出
create table ctabmyquanzilist (
    id serial primary key, reporterid int, quanzitypeid varchar, quanzivalueid varchar, quanzivaluename varchar,
    quanziauxid varchar, isdel int default 0, createuser varchar, createtime timestamp default now());
-- 撰稿人熟悉的稿件类型：每种一行
create table tableextendwriter (id serial primary key, resourceid int, composefeature varchar);
create table ctabwritertype (id serial primary key, name varchar);
create table ctabpublishmode (id serial primary key, name varchar);
-- 联系人的扩展字段：按类别（type：Reporter 记者、Author 撰稿人）定义，fileename 为字段名，status、remark 为标志与提示；值每个一行
create table ctabresource_othercolumn (
    id serial primary key, type varchar, fileename varchar, filecname varchar, status varchar, remark varchar);
create table ctabresource_other (id serial primary key, resourceid int, name varchar, value varchar);
-- 银行（账号的下拉列表）与联系人的银行账号：personal 0 对公、1 对私；idname、idcode 为身份证姓名、号码，passcode 为护照号，memberid 为录入人
create table ctabbank (id serial primary key, bank varchar);
create table ctabresource_bank (
    iid serial primary key, resourceid int, payee varchar, mainbank varchar, subbank varchar, bankaccount varchar,
    personal varchar, idname varchar, idcode varchar, passcode varchar, sort varchar, memberid varchar,
    inserttime timestamp default now());
-- 撰稿人：seewellarea 为熟悉行业编号（如 ",3,7,"，对应 tabindustry），dowelltype 为擅长稿件类型名称（如 ",新闻稿,"）；del 1 为已删除
create table ctabauthor (
    authorid serial primary key, authorname varchar, sex varchar, penname varchar, company varchar, birthday varchar,
    tel_h varchar, tel_o varchar, fax varchar, email varchar, mobile varchar, msn varchar, nativeplace varchar,
    bankaccount varchar, bankaccount2 varchar, bankaccount3 varchar, bank varchar, bank2 varchar, bank3 varchar,
    payee varchar, payee2 varchar, payee3 varchar, cardname varchar, cardnumber varchar, experience varchar,
    education varchar, writeingen varchar, seewellarea varchar, dowelltype varchar, writefeature varchar,
    remuneration varchar, begindate varchar, intro varchar, intro_e varchar, del int default 0, acount int default 0,
    flag int, insert_id varchar, insert_ip varchar, insert_time timestamp default now(),
    update_id varchar, update_ip varchar, update_time timestamp);
-- 撰稿人稿件：wt_id 为撰稿人，memberid 为约稿成员；publishcount > 0 为已刊，否则拟刊；status '已付' 为已付款
create table ctabprojwtdetail (
    projwtdetail_id serial primary key, wt_id int, memberid varchar, origintitle varchar, maininfo varchar,
    communicate varchar, unitprice varchar, planfinshdate varchar, planpay varchar, publishtitle varchar,
    finishdate varchar, publishcount int default 0, alreadypay varchar, paydate varchar, writespeed varchar,
    writescore varchar, billid varchar, currency varchar, status varchar, finishtitle varchar, ztype varchar);

-- ---------------------------------------------------------------- 机构（媒体）
create sequence ctaborganization_seq;
-- 媒体子类（subdivision_id 与机构的同为 varchar：界面在子类表中插入 "AAAAA" 作“全部”行）
create table mediasubdivision (subdivision_id varchar primary key, subdivisionname varchar, mediasortname varchar);
create table ctaborganization (
    organization_id varchar primary key default nextval('ctaborganization_seq')::varchar,
    organizationcname varchar, organizationename varchar, governingbody varchar, frontfor varchar,
    intro varchar, intro_e varchar, medialogo varchar, subdivision_id varchar, publishareacity varchar, publishcity varchar,
    launcharea varchar, proprieter varchar, chiefeditor varchar, telephoneexchange varchar, fax varchar,
    postcode varchar, address varchar, webaddress varchar, retailprice varchar, publishdate varchar,
    corereader varchar, publishmode varchar, circulation varchar, pagenum varchar, pageletternum varchar,
    publishcycle varchar, medialevel varchar, cshortname varchar, eshortname varchar, del int default 0,
    insert_id varchar, insert_ip varchar, insert_time timestamp default now(), update_id varchar, update_time timestamp);
create table ctaborganization_media (media_id varchar primary key);
-- 机构上传文件：name 为文件库中的文件编号（uuid），filename 为原文件名
create table ctaborganizationarraydate (
    id serial primary key, organizationid varchar, name varchar, filename varchar, insertdate timestamp default now(), userid varchar);
create table ctaborganizationframework (
    id serial primary key, organizationid varchar, name varchar, filename varchar, insertdate timestamp default now(), userid varchar);
create table ctaborganizationpublishexample (
    id serial primary key, organizationid varchar, name varchar, filename varchar, insertdate timestamp default now(), userid varchar);

-- ---------------------------------------------------------------- 交往
-- type：event 事件、maint 维护、publish 发布会或专访；mtype 为类别名称（发布会或专访、专题撰稿、专题软文、维护）；
-- memberid 为创建人，remark 备注，billid 单据号，loadid 附件（文件库中的文件编号）；
-- 维护的 mark 说明、invoice 有无票（有、无）、status 付款状态（已付…）、currency 付款方式
create sequence ctabcommunication_seq;
create table ctabcommunication (
    communication_id varchar primary key default nextval('ctabcommunication_seq')::varchar,
    communication_name varchar, type varchar, mtype varchar, memberid varchar, insert_time timestamp default now(),
    remark varchar, billid varchar, loadid varchar, mark varchar, invoice varchar, status varchar, currency varchar);
-- 交往所涉联系人、机构；remark 为项目编号，amount 为金额
create table ctabcommunication_event (
    id serial primary key, communication_id varchar, resource_id int, organization_id varchar, remark varchar,
    amount numeric(12,2) default 0);

create view nviewcommunication as
    select communication_id, resource_id, organization_id from ctabcommunication_event;
create view nviewcommunicationpro as
    select communication_id, resource_id, organization_id, remark as project_id from ctabcommunication_event;
create view nviewcommunicationall as
    select e.communication_id, c.type, e.resource_id, e.organization_id, e.remark as project_id, e.amount as charge
    from ctabcommunication_event e inner join ctabcommunication c on c.communication_id = e.communication_id;
create view nviewcommunicationtime as
    select e.resource_id, e.communication_id, c.insert_time as communicationtime
    from ctabcommunication_event e inner join ctabcommunication c on c.communication_id = e.communication_id;

-- ---------------------------------------------------------------- 收藏夹（我的圈子）与审核
-- flag：0 正常，1 已标记删除
create table ctabmygroup (
    iid serial primary key, groupname varchar, memberid varchar, mydescribe varchar, flag int default 0,
    inserttime timestamp default now());
create table ctabmygroupproperties (
    gid int, industryid varchar, clientid varchar, industryname varchar, clientname varchar);
create table ctabmembercollectionresource (
    id serial primary key, memberid varchar, resourceid int, mygroup int, inserttime timestamp default now());
create table ctabmembercollectionorganization (
    id serial primary key, memberid varchar, organizationid varchar, mygroup int, inserttime timestamp default now());
create table ctabauditsheet (
    iid serial primary key, auditid varchar, memberid varchar, auditflag int, groupid int, appmemberid varchar,
    appmembername varchar, reasult varchar, inserttime timestamp default now());
create table ctabauditreason (
    iid int primary key, haveindustry varchar, havespanclient varchar, othername varchar, other int, appreason varchar);
create table ctabdownloadaudit (memberid varchar, guid varchar, inserttime timestamp default now());

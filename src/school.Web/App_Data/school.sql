-- school.Web 的数据库：PostgreSQL（代替 SQL Server），表建在 dbo 模式下，连接串以 Search Path=dbo 访问。
-- 载入一个新建的空库：psql -v ON_ERROR_STOP=1 -d school -f school.sql
create schema dbo;
set search_path = dbo;

-- SQL Server 会把 varchar 与 int 隐式转换后比较（如 stuID not in(select One from dbo.StudentInfo)），这里按文本比较
create cast (integer as text) with inout as implicit;

create table sh_Political (polID serial primary key, polName varchar(50));
create table sh_Relation (RelationID serial primary key, RelationName varchar(50));
create table sh_Education (EducationID serial primary key, EducationName varchar(50));
create table sh_Ses (sesID serial primary key, sesName varchar(50), IsUse boolean not null default false);
create table sh_Term (termID serial primary key, termYearName varchar(50), termName varchar(50));
create table sh_Class (classID serial primary key, className varchar(50));
create table sh_Transaction (transactionID serial primary key, transactionType varchar(50));
create table sh_StudentTransaction (stuTransactionID serial primary key, stuID int, transactionID int, transactionTime timestamp,
  teacherID int, messagersName varchar(50), remarks varchar(200), managersTel varchar(50));
create table sh_Teacher (teaID serial primary key, teaName varchar(50), teaPwd varchar(50), teaSex boolean, polID int,
  teaAddress varchar(200), teaTel varchar(50), teaBirth timestamp, RolePostID int not null default 0, teaUserName varchar(50));
-- 列的顺序即 WebForm2 导入时 insert 的顺序
create table sh_Student (stuID serial primary key, stuName varchar(50), strPwd varchar(50), stuSex boolean, polID int default 0,
  stuAddress varchar(200), stuBirth timestamp, stuIDCard varchar(50), stuTicketNum varchar(50), stuEnrollmentNum varchar(50),
  stuGuardian varchar(50), stuGuardianNum varchar(50), sourceID varchar(100), classID varchar(50), RolePostID int default 0,
  Graduated varchar(100), StuScore numeric(10,2), AdmittedNumber varchar(50), TrainingFee numeric(10,2), Ranking int, Grade int,
  SpecializedStudents varchar(50), SpecializedStudentsScore varchar(50), SpecializedStudentsProfessional varchar(50));
-- 审核通过（One=学生编号）与学籍注册（One=准考证号）各一行
create table StudentInfo (stuID serial primary key, One varchar(50), Two varchar(50), Three varchar(50), Four varchar(50),
  Five varchar(50), classID varchar(50), stuDemo varchar(200), studentEnrollmentNum varchar(50), stuGradeName varchar(100),
  stuGuardian varchar(50), stuHouseholdName varchar(50), stuIDCard varchar(50), stuManagers varchar(50), stuManagersPhone varchar(50),
  stuName varchar(50), stuOldGrade varchar(50), stuPwd varchar(50), stuSex varchar(10), stuAddress varchar(200),
  stuTransactionDate varchar(50), stuTransactionMonth varchar(50), stuTransactionType varchar(50), TeaID int default 0);
create table sh_PaymentType (paymentTypeID serial primary key, paymentType varchar(50), paymoney numeric(10,2), payRange varchar(50),
  payRemarks varchar(200), termID int, Isdelivered boolean not null default false);
-- 前九列的顺序即 Fee 导入时 insert 的顺序；Two 为金额
create table sh_Payment (stuID varchar(50), stuTicketNum varchar(50), stuEnrollmentNum varchar(50), paymentTypeID varchar(50),
  isPay boolean, GradeName varchar(50), classID varchar(50), teaID varchar(50), TeacherNumber varchar(50), One timestamp,
  Two varchar(50), Three varchar(50), PaymentRemark varchar(200), paymentID serial primary key);
-- 费用审核：One=准考证号
create table sh_AuditFee (AuditFeeID serial primary key, One varchar(50), AuditContent varchar(200), teaID int);
create table Lz_Roles (RolePostID serial primary key, Description varchar(50));
create table Lz_Permissions (PermissionID serial primary key, Description varchar(50));
create table Lz_RoleGroup (RoleGroupID serial primary key, RoleGroupName varchar(50));
create table Lz_PermissionCategories (CategoryID serial primary key, Description varchar(50), CatagoryURL varchar(200), RoleGroupID int);
create table Lz_RolePermissions (RoleID serial primary key, PermissionID int, RolePostID int, CategoryID int);

create view VStudentInfoTeacher as
  select si.*, t.teaName from StudentInfo si left join sh_Teacher t on t.teaID = si.TeaID;
create view VStudentPayment as
  select p.*, pt.paymentType from sh_Payment p join sh_PaymentType pt on pt.paymentTypeID::text = p.paymentTypeID;
create view VPaymentTeacher as
  select p.*, t.teaName from sh_Payment p left join sh_Teacher t on t.teaID::text = p.teaID;
create view VAuditFeeTeacher as
  select a.*, t.teaName from sh_AuditFee a left join sh_Teacher t on t.teaID = a.teaID;
create view VPaymentTerm as
  select pt.*, t.termYearName, t.termName from sh_PaymentType pt left join sh_Term t on t.termID = pt.termID;
-- 审核通过、拟注册学籍的学生
create view VIntendsFee as
  select si.Four, s.stuName, case when s.stuSex then '男' else '女' end as stuSex, s.AdmittedNumber, s.Graduated, s.StuScore, s.TrainingFee
  from StudentInfo si join sh_Student s on s.stuTicketNum = si.Four where si.Two = '通过';
create view VAccountByUser as
  select t.teaID, t.RolePostID, r.Description as RolesDescription from sh_Teacher t join Lz_Roles r on r.RolePostID = t.RolePostID;
create view VAccount as
  select r.Description as RolesDescription, r.RolePostID, g.RoleGroupID, g.RoleGroupName, c.CatagoryURL,
    c.Description as PermissionCategoriesDescription, rp.PermissionID, c.CategoryID
  from Lz_RolePermissions rp join Lz_Roles r on r.RolePostID = rp.RolePostID
  join Lz_PermissionCategories c on c.CategoryID = rp.CategoryID join Lz_RoleGroup g on g.RoleGroupID = c.RoleGroupID;
create view VRolesUser as
  select r.Description, t.teaName from Lz_Roles r join sh_Teacher t on t.RolePostID = r.RolePostID;

-- 缴费统计（动态列）：strWhere 如 " where stuName like '%张%'"；每个学生一行：姓名、按 sh_PaymentType 的顺序每种费用的已缴金额、合计。
-- 返回名为 statistics 的游标：select dbo.StatisticalData('...'); fetch all in statistics;
create function StatisticalData(strWhere text) returns refcursor language plpgsql as $$
declare
  c refcursor := 'statistics';
  cols text := '';
  r record;
begin
  for r in select paymentTypeID from dbo.sh_PaymentType loop
    cols := cols || format(', sum(case when p.paymentTypeID = %L then coalesce(nullif(p.Two, ''''), ''0'')::numeric else 0 end) as %I',
      r.paymentTypeID::text, 'p' || r.paymentTypeID::text);
  end loop;
  open c for execute 'select s.stuName' || cols || ', sum(coalesce(nullif(p.Two, ''''), ''0'')::numeric) as total'
    || ' from dbo.sh_Payment p join dbo.sh_Student s on s.stuTicketNum = p.stuTicketNum ' || strWhere
    || ' group by s.stuID, s.stuName order by s.stuID';
  return c;
end $$;

-- 种子数据：第一位教师（登录名 admin，密码 123456，MD5 大写十六进制）及其岗位、菜单、学期、权限、缴费必需的两种费用
insert into sh_Political (polID, polName) values (1, '群众');
insert into Lz_Roles (RolePostID, Description) values (1, '系统管理员');
insert into sh_Teacher (teaID, teaName, teaPwd, teaSex, polID, teaAddress, teaTel, teaBirth, RolePostID, teaUserName)
  values (1, 'admin', 'E10ADC3949BA59ABBE56E057F20F883E', true, 1, '', '', '1980-01-01', 1, 'admin');
insert into Lz_Permissions (PermissionID, Description) values (1, '系统管理'), (2, '招生缴费');
insert into Lz_RoleGroup (RoleGroupID, RoleGroupName) values (1, '基础数据'), (2, '招生缴费'), (3, '权限管理'), (4, '数据导入');
insert into Lz_PermissionCategories (CategoryID, Description, CatagoryURL, RoleGroupID) values
  (1, '教师管理', 'Teacher/TeacherList.aspx', 1), (2, '政治面貌', 'Political/PoliticalList.aspx', 1),
  (3, '关系管理', 'RelationList.aspx', 1), (4, '学历管理', 'EducationList.aspx', 1), (5, '届次管理', 'SesList.aspx', 1),
  (6, '班级管理', 'sh_Class/ClassList.aspx', 1), (7, '异动类型', 'Transaction/TransactionList.aspx', 1),
  (8, '学生异动', 'Transaction/StudentTransactionList.aspx', 1), (9, '修改密码', 'changePwd.aspx', 1),
  (10, '新生录入', 'StudentInfoEdit.aspx', 2), (11, '学生审核', 'CheckStudentInfo1.aspx', 2), (12, '费用审核', 'AuditFee.aspx', 2),
  (13, '学生缴费', 'Payment.aspx', 2), (14, '学籍注册', 'GoRegistration.aspx', 2), (15, '缴费类型', 'PaymentTypeList.aspx', 2),
  (16, '拟注册学生', 'IntendsFeeList.aspx', 2), (17, '缴费统计', 'StatisticsPaymentInformation.aspx', 2),
  (18, '岗位设置', 'Accounts/PostSet.aspx?CategoryID=18&Description=系统管理', 3), (19, '新增岗位', 'Accounts/AddPost.aspx', 3),
  (20, '权限名称', 'Accounts/PermissionName.aspx', 3), (21, '功能设置', 'Accounts/SetCategoriesName.aspx?CategoryID=21', 3),
  (22, '新增功能组', 'Accounts/AddRoleGroup.aspx', 3), (23, '功能组设置', 'Accounts/SetRoleGroupName.aspx?RoleGroupID=3', 3),
  (24, '新增账户', 'Accounts/AddNewUser.aspx', 3), (25, '用户设置', 'Accounts/SetUser.aspx', 3), (26, '新增权限', 'Accounts/AddPermission.aspx', 3),
  (27, '教师导入', 'TeacherExcelImportSQL.aspx', 4), (28, '学生导入', 'WebForm2.aspx', 4), (29, '缴费导入', 'Fee.aspx', 4),
  (30, '学生信息导入', 'excel/WebForm1.aspx', 4), (31, '测试页', '../WebForm1.aspx', 4);
insert into Lz_RolePermissions (PermissionID, RolePostID, CategoryID) select 1, 1, CategoryID from Lz_PermissionCategories order by CategoryID;
insert into sh_Term (termID, termYearName, termName) values (1, '2026-2027学年', '第一学期'), (2, '2026-2027学年', '第二学期');
insert into sh_PaymentType (paymentTypeID, paymentType, paymoney, payRange, payRemarks, termID, Isdelivered)
  values (1, '住宿费', 800.00, '', '', 1, false), (2, '培养费', 0.00, '', '', 1, false);
select setval('sh_political_polid_seq', 1), setval('lz_roles_rolepostid_seq', 1), setval('sh_teacher_teaid_seq', 1),
  setval('lz_permissions_permissionid_seq', 2), setval('lz_rolegroup_rolegroupid_seq', 4),
  setval('lz_permissioncategories_categoryid_seq', 31), setval('sh_term_termid_seq', 2), setval('sh_paymenttype_paymenttypeid_seq', 2);

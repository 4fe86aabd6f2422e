insert into RegionsDtl (Region_Id,UniqCode,AgentName) values (1,'A101','وكيل صنعاء الرئيسي');
insert into RegionsDtl (Region_Id,UniqCode,AgentName) values (1,'A102','وكيل شارع الزبيري');
insert into RegionsDtl (Region_Id,UniqCode,AgentName) values (1,'A103','وكيل حدة');
insert into RegionsDtl (Region_Id,UniqCode,AgentName) values (2,'B201','وكيل كريتر');
insert into RegionsDtl (Region_Id,UniqCode,AgentName) values (2,'B202','وكيل المنصورة');

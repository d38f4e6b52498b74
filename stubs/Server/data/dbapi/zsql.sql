create procedure p_ai_receive_goods @para varchar(1000)
as
begin
  declare @maxdate varchar(30), @shop varchar(100), @group varchar(500)
  set @maxdate = dbo.f_Get_StrArrayStrOfIndex(@para, ',', 2)
  set @shop = dbo.f_Get_StrArrayStrOfIndex(@para, ',', 3)
  set @group = dbo.f_Get_StrArrayStrOfIndex(@para, ',', 4)
  select g.code as bm, g.barcode, g.name as mc, g.price as dj_ls, g.member_price as dj_hy, g.unit as dw,
         g.weighed as flag_czfs, g.days as yxq, convert(varchar(23), g.changed, 121) as rq_create
  from goods g
  where (@maxdate = '' or g.changed > @maxdate) and (@shop = '' or g.shop = @shop)
    and (@group = '' or g.grp in (select str from dbo.f_table_get_strtostr(@group, ';')))
end

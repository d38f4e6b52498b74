create view v_ai_receive_goods as
select g.code as bm, g.barcode, g.name as mc, g.py as zjm, g.category as mc_spfl, g.price as dj_ls, g.member_price as dj_hy,
       g.unit as dw, g.weighed as flag_czfs, g.days as yxq, g.spec as gg, g.origin as cd, g.changed as rq_create
from goods g where g.deleted = 0

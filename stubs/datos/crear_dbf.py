#!/usr/bin/env python3
"""Makes the sample DBF tables of the company data folder (stand-in for the data of a company program)
in plain dBase III layout: version 0x03, field types C, N, L (a D field would be 'YYYYMMDD'), records flagged ' ', end 0x1A."""
import struct

def crear(nombre, campos, filas):
    # campos: (NOMBRE, tipo, longitud, decimales)
    largo = 1 + sum(c[2] for c in campos)
    cab = struct.pack('<BBBBIHH20x', 0x03, 124, 1, 1, len(filas), 32 + 32 * len(campos) + 1, largo)
    for n, t, l, d in campos:
        cab += struct.pack('<11sc4xBB14x', n.encode(), t.encode(), l, d)
    datos = b''
    for f in filas:
        reg = ' '
        for (n, t, l, d), v in zip(campos, f):
            if t == 'N':
                v = ('%.*f' % (d, v)).rjust(l)
            elif t == 'L':
                v = 'T' if v else 'F'
            reg += v.ljust(l)[:l]
        datos += reg.encode('cp1252')
    with open(nombre, 'wb') as fichero:
        fichero.write(cab + b'\r' + datos + b'\x1a')

E = 'EMPRESA1'
crear('wmenu.dbf', [('MENU0', 'C', 20, 0), ('CODIGO', 'N', 6, 0), ('NIVEL', 'N', 1, 0), ('DESCRIP', 'C', 40, 0),
                    ('SUBMENU', 'L', 1, 0), ('MENU2', 'C', 10, 0), ('LINEA', 'N', 4, 0)], [
    (E, 10, 0, 'Ventas', True, '', 0),
    (E, 11, 1, 'Clientes', False, 'V1', 1),
    (E, 12, 1, 'Proveedores', False, 'V1', 2),
    (E, 13, 1, '', False, '', 0),                      # separador
    (E, 14, 1, 'Facturas', True, '', 0),
    (E, 15, 2, 'Emitir factura', False, 'V1', 3),
    (E, 16, 2, 'Listado de facturas', False, 'V1', 4),
    (E, 20, 0, 'Utilidades', True, '', 0),
    (E, 21, 1, 'Copia de seguridad', False, 'U1', 1),
    (E, 30, 0, 'Salir', False, '', 0),
    ('EMPRESA2', 10, 0, 'Compras', True, '', 0)])
crear('wmenus.dbf', [('MENU0', 'C', 20, 0), ('USUARIO', 'C', 10, 0), ('CODIGO', 'N', 6, 0), ('DESCRIP', 'C', 40, 0),
                     ('MENU2', 'C', 10, 0), ('LINEA', 'N', 4, 0)], [
    (E, 'JUAN', 1, 'Clientes', 'V1', 1),
    (E, 'JUAN', 2, 'Emitir factura', 'V1', 3),
    (E, 'JUAN', 3, 'Entrada antigua', 'V1', 0),         # Linea 0: no se muestra
    (E, 'MARIA', 4, 'Listado de facturas', 'V1', 4)])
crear('wx9.dbf', [('DESCRIP', 'C', 40, 0), ('PARAMETRO', 'C', 10, 0), ('MENU', 'N', 1, 0)], [
    ('Agenda', 'AGENDA', 1)])
crear('wx0_mas.dbf', [('USUARIO', 'C', 10, 0), ('CODIGO', 'N', 4, 0), ('OPCION', 'C', 40, 0)], [
    ('AGENDA', 402, '#A1#1#'),
    ('AGENDA', 401, '#A1#9#')])
crear('wkemp.dbf', [('COD_EMP', 'N', 3, 0), ('DES_EMP', 'C', 40, 0), ('CIF', 'C', 15, 0)], [
    (1, 'EMPRESA1 S.L.', 'B12345678'),
    (2, 'OTRA EMPRESA S.A.', 'A87654321')])
crear('winet.dbf', [('PROGRAMA', 'C', 10, 0), ('MENSAJE', 'N', 5, 0), ('IDIOMA', 'N', 2, 0), ('TIPO', 'N', 2, 0),
                    ('TEXTO1', 'C', 60, 0), ('TEXTO2', 'C', 100, 0), ('TEXTO3', 'C', 30, 0), ('VALOR1', 'C', 20, 0),
                    ('VALOR2', 'C', 20, 0)], [
    ('JALRAZO', 0, 1, 15, 'cmdAceptar', 'Aceptar', 'FormLogin', '', ''),
    ('JALRAZO', 0, 2, 15, 'cmdAceptar', 'Accept', 'FormLogin', '', '')])

<!-- The ELSTER program's fragment: ERiC's access creator, the stand-in beside it. -->
<fragment>
  <component id="Lannetra.Components.ElsterInterfaces.V2.IElsterAccessCreator" type="Lannetra.Components.ElsterAppAdaptor.EricAccessCreator, Lannetra.Components.ElsterAppAdaptor" />
</fragment>
